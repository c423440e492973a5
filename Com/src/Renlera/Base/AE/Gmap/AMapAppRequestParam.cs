/*
 * Wraps a Java request-parameter object so managed code can read and write its callback, context
 * id, expected width and height, resource type and URL, and can call generateCallback. Each
 * property accessor forwards to the Java method named in its Register attribute through the shared
 * _members table, so the values live in the Java object, not in managed fields. For each Java
 * method, a static n_ function and a Get...Handler factory let Java call back into a managed
 * subclass that overrides the member. The third argument of each Register attribute names the
 * factory, which ties the two directions together.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renlera.Base.AE.Gmap {

	[global::Android.Runtime.Register ("com/renlera/base/ae/gmap/AMapAppRequestParam", DoNotGenerateAcw=true)]
	public class AMapAppRequestParam : global::Java.Lang.Object {
		/// <summary>
		/// Describes the Java class by its JNI name. Every call below looks up its method in this
		/// table by an id of the form name.descriptor, so the part after the dot must match the
		/// Java method's signature exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renlera/base/ae/gmap/AMapAppRequestParam", typeof (AMapAppRequestParam));

		/// <summary>
		/// Gives other wrappers in the assembly the Java class handle; `new` hides the base member
		/// of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members report this class's own JNI handle and managed type, the level at
		/// which the wrapped Java methods are declared.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether this
		/// wrapper takes over the JNI reference it is given.
		/// </summary>
		protected AMapAppRequestParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe AMapAppRequestParam () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already attached when the object is being created from the Java side,
			// and returning here avoids building a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// These three calls create the Java object through its no-argument ()V constructor and
			// attach its reference to this wrapper. Passing GetType() lets a managed subclass get
			// an instance of its own registered Java class.
			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the Java-to-managed delegate for getCallback once it has been built, so later
		/// lookups reuse it.
		/// </summary>
		static Delegate? cb_getCallback;
#pragma warning disable 0169
		/// <summary>
		/// This factory is named in the getter's Register attribute. It builds the delegate on the
		/// first request and returns the cached one after that.
		/// </summary>
		static Delegate GetGetCallbackHandler ()
		{
			if (cb_getCallback is null)
				cb_getCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCallback);
			return cb_getCallback;
		}

		/// <summary>
		/// Runs when Java calls getCallback on an object backed by a managed subclass. It finds the
		/// managed peer without taking ownership of native__this and returns the property as a new
		/// local JNI reference.
		/// </summary>
		static IntPtr n_GetCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Callback);
		}
#pragma warning restore 0169

		static Delegate? cb_setCallback_Lcom_renlera_base_ae_gmap_ResourceCallback_;
#pragma warning disable 0169
		static Delegate GetSetCallback_Lcom_renlera_base_ae_gmap_ResourceCallback_Handler ()
		{
			if (cb_setCallback_Lcom_renlera_base_ae_gmap_ResourceCallback_ is null)
				cb_setCallback_Lcom_renlera_base_ae_gmap_ResourceCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCallback_Lcom_renlera_base_ae_gmap_ResourceCallback_);
			return cb_setCallback_Lcom_renlera_base_ae_gmap_ResourceCallback_;
		}

		/// <summary>
		/// This is the reverse of n_GetCallback. It resolves both the peer and the incoming
		/// callback from their handles, leaving the references owned by the caller, and stores the
		/// callback through the property so an override sees it.
		/// </summary>
		static void n_SetCallback_Lcom_renlera_base_ae_gmap_ResourceCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Renlera.Base.AE.Gmap.ResourceCallback? p0 = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.ResourceCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Callback = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppRequestParam']/method[@name='getCallback' and count(parameter)=0]"
		public virtual unsafe global::Com.Renlera.Base.AE.Gmap.ResourceCallback? Callback {
			[Register ("getCallback", "()Lcom/renlera/base/ae/gmap/ResourceCallback;", "GetGetCallbackHandler")]
			get {
				const string __id = "getCallback.()Lcom/renlera/base/ae/gmap/ResourceCallback;";
				try {
					// TransferLocalRef hands the local reference returned by getCallback to
					// GetObject, so __rm must not be used after this line.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.ResourceCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCallback", "(Lcom/renlera/base/ae/gmap/ResourceCallback;)V", "GetSetCallback_Lcom_renlera_base_ae_gmap_ResourceCallback_Handler")]
			set {
				const string __id = "setCallback.(Lcom/renlera/base/ae/gmap/ResourceCallback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null callback is sent as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call returns, so its handle stays valid
					// while Java reads it.
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getContextId;
#pragma warning disable 0169
		static Delegate GetGetContextIdHandler ()
		{
			if (cb_getContextId is null)
				cb_getContextId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContextId);
			return cb_getContextId;
		}

		/// <summary>
		/// Lets Java read ContextId from a managed override; the value returns as a Java long.
		/// </summary>
		static long n_GetContextId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.ContextId;
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_setContextId_J;
#pragma warning disable 0169
		static Delegate GetSetContextId_JHandler ()
		{
			if (cb_setContextId_J is null)
				cb_setContextId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetContextId_J);
			return cb_setContextId_J;
		}

		/// <summary>
		/// Lets Java assign ContextId through a managed override, passing the 64-bit value
		/// unchanged.
		/// </summary>
		static void n_SetContextId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ContextId = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppRequestParam']/method[@name='getContextId' and count(parameter)=0]"
		public virtual unsafe long ContextId {
			[Register ("getContextId", "()J", "GetGetContextIdHandler")]
			get {
				const string __id = "getContextId.()J";
				// The id crosses as a Java long (J), so the full 64-bit range round-trips; for
				// example, long.MaxValue reads back unchanged.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[Register ("setContextId", "(J)V", "GetSetContextId_JHandler")]
			set {
				const string __id = "setContextId.(J)V";
				// The one primitive argument goes into a stack-allocated JNI slot. No reference is
				// created, so nothing needs releasing and no finally block follows.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getExpectHeight;
#pragma warning disable 0169
		static Delegate GetGetExpectHeightHandler ()
		{
			if (cb_getExpectHeight is null)
				cb_getExpectHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetExpectHeight);
			return cb_getExpectHeight;
		}

		/// <summary>
		/// Java-side entry for getExpectHeight on a managed subclass; it reads the property from
		/// the resolved peer.
		/// </summary>
		static int n_GetExpectHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ExpectHeight;
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_setExpectHeight_I;
#pragma warning disable 0169
		static Delegate GetSetExpectHeight_IHandler ()
		{
			if (cb_setExpectHeight_I is null)
				cb_setExpectHeight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetExpectHeight_I);
			return cb_setExpectHeight_I;
		}

		/// <summary>
		/// Java-side entry for setExpectHeight; the int is stored through the managed property.
		/// </summary>
		static void n_SetExpectHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ExpectHeight = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppRequestParam']/method[@name='getExpectHeight' and count(parameter)=0]"
		public virtual unsafe int ExpectHeight {
			[Register ("getExpectHeight", "()I", "GetGetExpectHeightHandler")]
			get {
				const string __id = "getExpectHeight.()I";
				// Reads the Java int (I) as is; no range is checked here, so negative values pass
				// through.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setExpectHeight", "(I)V", "GetSetExpectHeight_IHandler")]
			set {
				const string __id = "setExpectHeight.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getExpectWidth;
#pragma warning disable 0169
		static Delegate GetGetExpectWidthHandler ()
		{
			if (cb_getExpectWidth is null)
				cb_getExpectWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetExpectWidth);
			return cb_getExpectWidth;
		}

		/// <summary>
		/// Java-side entry for getExpectWidth on a managed subclass.
		/// </summary>
		static int n_GetExpectWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ExpectWidth;
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_setExpectWidth_I;
#pragma warning disable 0169
		static Delegate GetSetExpectWidth_IHandler ()
		{
			if (cb_setExpectWidth_I is null)
				cb_setExpectWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetExpectWidth_I);
			return cb_setExpectWidth_I;
		}

		/// <summary>
		/// Java-side entry for setExpectWidth; the value goes to the managed property without
		/// checks.
		/// </summary>
		static void n_SetExpectWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ExpectWidth = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppRequestParam']/method[@name='getExpectWidth' and count(parameter)=0]"
		public virtual unsafe int ExpectWidth {
			[Register ("getExpectWidth", "()I", "GetGetExpectWidthHandler")]
			get {
				const string __id = "getExpectWidth.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setExpectWidth", "(I)V", "GetSetExpectWidth_IHandler")]
			set {
				const string __id = "setExpectWidth.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Width is forwarded unchecked, in the same way as ExpectHeight.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getResourceType;
#pragma warning disable 0169
		static Delegate GetGetResourceTypeHandler ()
		{
			if (cb_getResourceType is null)
				cb_getResourceType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetResourceType);
			return cb_getResourceType;
		}

		/// <summary>
		/// Lets Java read ResourceType from a managed override.
		/// </summary>
		static int n_GetResourceType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ResourceType;
			return __ret;
		}
#pragma warning restore 0169

		static Delegate? cb_setResourceType_I;
#pragma warning disable 0169
		static Delegate GetSetResourceType_IHandler ()
		{
			if (cb_setResourceType_I is null)
				cb_setResourceType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetResourceType_I);
			return cb_setResourceType_I;
		}

		/// <summary>
		/// Lets Java set ResourceType through a managed override.
		/// </summary>
		static void n_SetResourceType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResourceType = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppRequestParam']/method[@name='getResourceType' and count(parameter)=0]"
		public virtual unsafe int ResourceType {
			[Register ("getResourceType", "()I", "GetGetResourceTypeHandler")]
			get {
				const string __id = "getResourceType.()I";
				// Any int passes through here; nothing in this wrapper limits the value to the
				// RESOURCE_TYPE constants declared at the end of the class.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setResourceType", "(I)V", "GetSetResourceType_IHandler")]
			set {
				const string __id = "setResourceType.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getUrl;
#pragma warning disable 0169
		static Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl is null)
				cb_getUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrl);
			return cb_getUrl;
		}

		/// <summary>
		/// Converts the managed string into a new Java string local reference, which is returned to
		/// the Java caller.
		/// </summary>
		static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Url);
		}
#pragma warning restore 0169

		static Delegate? cb_setUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setUrl_Ljava_lang_String_ is null)
				cb_setUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUrl_Ljava_lang_String_);
			return cb_setUrl_Ljava_lang_String_;
		}

		static void n_SetUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed one without deleting the caller's reference.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Url = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppRequestParam']/method[@name='getUrl' and count(parameter)=0]"
		public virtual unsafe string? Url {
			[Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
			get {
				const string __id = "getUrl.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the text and, because of TransferLocalRef, deletes the
					// local reference returned by getUrl.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setUrl", "(Ljava/lang/String;)V", "GetSetUrl_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrl.(Ljava/lang/String;)V";
				// The Java string is created before the try block so the finally block can always
				// delete it. Without that delete, each assignment would hold a JNI local reference
				// until the current native frame ends.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_generateCallback_J;
#pragma warning disable 0169
		static Delegate GetGenerateCallback_JHandler ()
		{
			if (cb_generateCallback_J is null)
				cb_generateCallback_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_GenerateCallback_J);
			return cb_generateCallback_J;
		}

		/// <summary>
		/// Runs when Java calls generateCallback on a managed subclass and forwards the long
		/// argument to the managed override.
		/// </summary>
		static void n_GenerateCallback_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.GenerateCallback (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppRequestParam']/method[@name='generateCallback' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("generateCallback", "(J)V", "GetGenerateCallback_JHandler")]
		public virtual unsafe void GenerateCallback (long p0)
		{
			const string __id = "generateCallback.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Passes p0 unchanged to the Java generateCallback(long) method; this wrapper does not
			// inspect the value.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// These constants mirror the Java RESOURCE_TYPE fields by the names given in Register and
		/// take the values 0 through 4, with ResourceTypeNone as 0.
		/// </summary>
		[Register ("RESOURCE_TYPE_ABSPATH")]
		public const int ResourceTypeAbspath = (int) 4;

		[Register ("RESOURCE_TYPE_BINARY")]
		public const int ResourceTypeBinary = (int) 3;

		[Register ("RESOURCE_TYPE_IMAGE")]
		public const int ResourceTypeImage = (int) 1;

		[Register ("RESOURCE_TYPE_NONE")]
		public const int ResourceTypeNone = (int) 0;

		[Register ("RESOURCE_TYPE_SVG")]
		public const int ResourceTypeSvg = (int) 2;

	}
}
