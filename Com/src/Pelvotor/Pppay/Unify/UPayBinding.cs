/*
 * Exposes a Java payment plugin class and its request class to managed code through JNI. A managed
 * call on UnifyPayPlugin turns its arguments into JNI values and invokes the matching Java method
 * by its "name.signature" string through the class's shared JniPeerMembers cache. It then converts
 * the returned reference back into a managed string or wrapper. For each overridable Java method,
 * a connector delegate and an n_ callback let Java reach a managed subclass: the callback finds
 * the managed peer of the Java object, converts the arguments and calls the managed virtual
 * member. UnifyPayRequest is the object handed to SendPayRequest; its two string fields are read
 * and written directly on the Java object, and it carries constant keys, channel codes and
 * messages.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelvotor.Pppay.Unify
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']"
	[global::Android.Runtime.Register ("com/pelvotor/pppay/unify/UnifyPayPlugin", DoNotGenerateAcw=true)]
	public class UnifyPayPlugin : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class lookup and the method and field IDs for this type. Every
		/// invocation below goes through it, keyed by a "name.signature" string that must match the
		/// Java declaration exactly, or the lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelvotor/pppay/unify/UnifyPayPlugin", typeof (UnifyPayPlugin));

		/// <summary>
		/// One delegate per overridable Java method. Each starts null, is built the first time its
		/// Get...Handler connector is asked for it, and is then returned unchanged on later
		/// requests.
		/// </summary>
		static Delegate cb_getAppId;
		static Delegate cb_getListener;
		static Delegate cb_getWXListener;
		static Delegate cb_clean;
		static Delegate cb_getScheme_Ljava_lang_String_;
		static Delegate cb_initialize_Ljava_lang_String_;
		static Delegate cb_jumpAlipayMiniPro_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_openPay_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_sendPayRequest_Lcom_pelvotor_pppay_unify_UnifyPayRequest_;
		static Delegate cb_setListener_Lcom_pelvotor_pppay_unify_UnifyPayListener_;

		/// <summary>
		/// Raw JNI handle of the Java class, reachable from elsewhere in this assembly without
		/// going through an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member cache, so the base type's JNI
		/// helpers resolve members against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class handle and the managed type this
		/// wrapper is declared for. Both come from the same member cache as every call below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The runtime uses this when a reference of this class
		/// comes back from Java, and transfer says whether the new wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected UnifyPayPlugin (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Connector named in the Register attribute on AppId. When a managed subclass overrides
		/// the getter, the runtime asks for this delegate and binds it to the Java method, so Java
		/// calls to getAppId arrive at n_GetAppId.
		/// </summary>
		static Delegate GetGetAppIdHandler ()
		{
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAppId);
			return cb_getAppId;
		}

		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the references handed into a native callback belong to
			// the JNI caller, and the wrapper must not release them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading AppId here dispatches to the managed override. Its text goes back to Java as
			// a new local reference that the JNI caller receives.
			return JNIEnv.NewString (__this.AppId);
		}

		public virtual unsafe string AppId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='getAppId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				try {
					// When this instance is exactly UnifyPayPlugin, InvokeVirtualObjectMethod
					// dispatches virtually. For a managed subclass it calls this class's Java
					// method non-virtually, so an override that calls base.AppId reaches the Java
					// implementation instead of re-entering itself.
					global::Java.Interop.JniObjectReference response = _members.InstanceMethods.InvokeVirtualObjectMethod (
						"getAppId.()Ljava/lang/String;", this, null);
					// TransferLocalRef releases the local reference returned by Java once its text
					// has been copied into a managed string.
					return JNIEnv.GetString (response.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for the Listener getter; it follows the same lazy create-once pattern as
		/// GetGetAppIdHandler.
		/// </summary>
		static Delegate GetGetListenerHandler ()
		{
			if (cb_getListener == null)
				cb_getListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListener);
			return cb_getListener;
		}

		static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a fresh local reference to the Java side of whatever listener the managed
			// getter yields.
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}

		public virtual unsafe global::Com.Pelvotor.Pppay.Unify.IUnifyPayListener? Listener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='getListener' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getListener", "()Lcom/pelvotor/pppay/unify/UnifyPayListener;", "GetGetListenerHandler")]
			get {
				try {
					global::Java.Interop.JniObjectReference response = _members.InstanceMethods.InvokeVirtualObjectMethod (
						"getListener.()Lcom/pelvotor/pppay/unify/UnifyPayListener;", this, null);
					// GetObject returns the existing managed wrapper for the Java listener, or
					// creates one implementing IUnifyPayListener, and then releases the local
					// reference. A null Java result gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.IUnifyPayListener> (response.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for the WXListener getter, bound to n_GetWXListener when a managed subclass
		/// overrides it.
		/// </summary>
		static Delegate GetGetWXListenerHandler ()
		{
			if (cb_getWXListener == null)
				cb_getWXListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWXListener);
			return cb_getWXListener;
		}

		static IntPtr n_GetWXListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed override's result into a local JNI handle for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.WXListener);
		}

		public virtual unsafe global::Com.Pelvotor.Pppay.Unify.IWXPayResultListener? WXListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='getWXListener' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getWXListener", "()Lcom/pelvotor/pppay/unify/WXPayResultListener;", "GetGetWXListenerHandler")]
			get {
				try {
					global::Java.Interop.JniObjectReference response = _members.InstanceMethods.InvokeVirtualObjectMethod (
						"getWXListener.()Lcom/pelvotor/pppay/unify/WXPayResultListener;", this, null);
					// Wraps the returned Java object as IWXPayResultListener, with the local
					// reference released after wrapping.
					return global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.IWXPayResultListener> (response.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for Clean. It uses the void marshal delegate type, since clean takes no
		/// arguments and returns nothing.
		/// </summary>
		static Delegate GetCleanHandler ()
		{
			if (cb_clean == null)
				cb_clean = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clean);
			return cb_clean;
		}

		static void n_Clean (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches a Java call to clean into the managed override of Clean.
			__this.Clean ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='clean' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clean", "()V", "GetCleanHandler")]
		public unsafe virtual void Clean ()
		{
			try {
				// Passes no argument array because clean takes no parameters. Dispatch is virtual
				// or non-virtual by the same rule as the AppId getter.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("clean.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Lcom/pelvotor/pppay/unify/UnifyPayPlugin;", "")]
		public unsafe static global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin? GetInstance (global::Android.Content.Context? p0)
		{
			// Static and registered with an empty connector, so Java never calls back into managed
			// code for getInstance and no n_ callback exists for it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a null Java reference; otherwise the context wrapper's
				// existing handle is passed. No local reference is created here, so none is
				// deleted afterwards.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;)Lcom/pelvotor/pppay/unify/UnifyPayPlugin;", __args);
				// The Java result is wrapped, or mapped to its already-known wrapper, and the
				// returned local reference is released.
				return global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper, and with it the handle passed in the arguments, from
				// being collected before the Java call has finished using it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for GetScheme. It uses the marshal type for one reference argument and one
		/// reference result.
		/// </summary>
		static Delegate GetGetScheme_Ljava_lang_String_Handler ()
		{
			if (cb_getScheme_Ljava_lang_String_ == null)
				cb_getScheme_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetScheme_Ljava_lang_String_);
			return cb_getScheme_Ljava_lang_String_;
		}

		static IntPtr n_GetScheme_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the incoming Java string into managed text without taking ownership of the
			// caller's reference.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The managed override's result is turned into a new Java string, which becomes the
			// callback's return value.
			var __ret = JNIEnv.NewString (__this.GetScheme (p0));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='getScheme' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getScheme", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetScheme_Ljava_lang_String_Handler")]
		public unsafe virtual string? GetScheme (string? p0)
		{
			// The argument string is created as a local reference before the call, and the finally
			// block deletes it whether or not the Java method throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getScheme.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// The returned Java string is copied to managed text, and its local reference is
				// freed by TransferLocalRef.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='getUnifyErrMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getUnifyErrMessage", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string? GetUnifyErrMessage (string? p0)
		{
			// Static, with an empty connector, so there is nothing for a subclass to override.
			// Only the argument's local reference needs cleaning up.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// StaticMethods.InvokeObjectMethod calls the static Java method directly on the
				// class, with no instance involved.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("getUnifyErrMessage.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector for Initialize. It uses the one-reference-argument, void-result marshal type.
		/// </summary>
		static Delegate GetInitialize_Ljava_lang_String_Handler ()
		{
			if (cb_initialize_Ljava_lang_String_ == null)
				cb_initialize_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Ljava_lang_String_);
			return cb_initialize_Ljava_lang_String_;
		}

		static void n_Initialize_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches a Java call to initialize into the managed override, passing the
			// converted string.
			__this.Initialize (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("initialize", "(Ljava/lang/String;)V", "GetInitialize_Ljava_lang_String_Handler")]
		public unsafe virtual void Initialize (string? p0)
		{
			// The local reference made for the argument is released in the finally block once the
			// Java call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initialize.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector for JumpAlipayMiniPro. Its marshal type takes five reference arguments and
		/// returns void, matching the Java signature.
		/// </summary>
		static Delegate GetJumpAlipayMiniPro_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_jumpAlipayMiniPro_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_jumpAlipayMiniPro_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_JumpAlipayMiniPro_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_jumpAlipayMiniPro_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_JumpAlipayMiniPro_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The context argument is wrapped, or mapped to its existing wrapper, without taking
			// over the caller's reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			var p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
			var p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer)!;
			// All five converted arguments are passed to the managed override in their Java order.
			__this.JumpAlipayMiniPro (p0, p1, p2, p3, p4);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='jumpAlipayMiniPro' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("jumpAlipayMiniPro", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetJumpAlipayMiniPro_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void JumpAlipayMiniPro (global::Android.Content.Context? p0, string? p1, string? p2, string? p3, string? p4)
		{
			// The four string arguments each become a local reference before the call. The finally
			// block deletes exactly these four.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				// The slot order must follow the JNI signature: the context first, then the four
				// strings in declaration order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// The context uses its wrapper's handle, not a new local reference, which is why
				// it is kept alive in the finally block instead of deleted.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("jumpAlipayMiniPro.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				// Keeps the context wrapper reachable until the Java call has returned, so its
				// handle stays valid during the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for OpenPay, using the two-reference-argument, void-result marshal type.
		/// </summary>
		static Delegate GetOpenPay_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_openPay_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_openPay_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OpenPay_Ljava_lang_String_Ljava_lang_String_);
			return cb_openPay_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_OpenPay_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches a Java call to openPay into the managed override with both converted
			// strings.
			__this.OpenPay (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='openPay' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("openPay", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOpenPay_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void OpenPay (string? p0, string? p1)
		{
			// Each string argument gets its own local reference; both are released in the finally
			// block after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Slot 0 and slot 1 map to the first and second Java parameters respectively.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("openPay.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Connector for SendPayRequest, bound to n_SendPayRequest... when a managed subclass
		/// overrides it.
		/// </summary>
		static Delegate GetSendPayRequest_Lcom_pelvotor_pppay_unify_UnifyPayRequest_Handler ()
		{
			if (cb_sendPayRequest_Lcom_pelvotor_pppay_unify_UnifyPayRequest_ == null)
				cb_sendPayRequest_Lcom_pelvotor_pppay_unify_UnifyPayRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendPayRequest_Lcom_pelvotor_pppay_unify_UnifyPayRequest_);
			return cb_sendPayRequest_Lcom_pelvotor_pppay_unify_UnifyPayRequest_;
		}

		static void n_SendPayRequest_Lcom_pelvotor_pppay_unify_UnifyPayRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java request object as UnifyPayRequest without taking over the
			// caller's reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayRequest> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SendPayRequest (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='sendPayRequest' and count(parameter)=1 and parameter[1][@type='com.pelvotor.pppay.unify.UnifyPayRequest']]"
		[global::Android.Runtime.Register ("sendPayRequest", "(Lcom/pelvotor/pppay/unify/UnifyPayRequest;)V", "GetSendPayRequest_Lcom_pelvotor_pppay_unify_UnifyPayRequest_Handler")]
		public unsafe virtual void SendPayRequest (global::Com.Pelvotor.Pppay.Unify.UnifyPayRequest? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// UnifyPayRequest derives from Java.Lang.Object, so its handle is read directly,
				// without the cast the interface-typed parameters need.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sendPayRequest.(Lcom/pelvotor/pppay/unify/UnifyPayRequest;)V", this, __args);
			} finally {
				// Keeps the request wrapper alive until the Java call returns, so its handle is
				// not released mid-call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for SetListener. It uses a reference-result marshal type because setListener
		/// returns a plugin object.
		/// </summary>
		static Delegate GetSetListener_Lcom_pelvotor_pppay_unify_UnifyPayListener_Handler ()
		{
			if (cb_setListener_Lcom_pelvotor_pppay_unify_UnifyPayListener_ == null)
				cb_setListener_Lcom_pelvotor_pppay_unify_UnifyPayListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetListener_Lcom_pelvotor_pppay_unify_UnifyPayListener_);
			return cb_setListener_Lcom_pelvotor_pppay_unify_UnifyPayListener_;
		}

		static IntPtr n_SetListener_Lcom_pelvotor_pppay_unify_UnifyPayListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.IUnifyPayListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The plugin returned by the managed override is sent back to Java as a new local
			// reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetListener (p0));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayPlugin']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.pelvotor.pppay.unify.UnifyPayListener']]"
		[global::Android.Runtime.Register ("setListener", "(Lcom/pelvotor/pppay/unify/UnifyPayListener;)Lcom/pelvotor/pppay/unify/UnifyPayPlugin;", "GetSetListener_Lcom_pelvotor_pppay_unify_UnifyPayListener_Handler")]
		public unsafe virtual global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin? SetListener (global::Com.Pelvotor.Pppay.Unify.IUnifyPayListener? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is typed as an interface, so it is cast to Java.Lang.Object to
				// reach its JNI handle; null becomes a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setListener.(Lcom/pelvotor/pppay/unify/UnifyPayListener;)Lcom/pelvotor/pppay/unify/UnifyPayPlugin;", this, __args);
				// Whatever plugin object Java returns is wrapped by GetObject, so an instance the
				// runtime already knows comes back as its existing wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Pelvotor.Pppay.Unify.UnifyPayPlugin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']"
	[global::Android.Runtime.Register ("com/pelvotor/pppay/unify/UnifyPayRequest", DoNotGenerateAcw = true)]
	public class UnifyPayRequest : global::Java.Lang.Object {
		/// <summary>
		/// Member cache for UnifyPayRequest, used only by the two field properties and the
		/// constructors below. The string constants in this class are compiled into the assembly as
		/// values, so reading them makes no JNI call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelvotor/pppay/unify/UnifyPayRequest", typeof (UnifyPayRequest));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='APPID_NO_SET']"
		[Register ("APPID_NO_SET")]
		public const string AppidNoSet = (string) "appid或跳转路径未配置请联系客户经理";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='APP_SCHEME_NOT_OK']"
		[Register ("APP_SCHEME_NOT_OK")]
		public const string AppSchemeNotOk = (string) "appScheme配置不合规范请联系客户经理";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='APP_SCHEME_NO_SET']"
		[Register ("APP_SCHEME_NO_SET")]
		public const string AppSchemeNoSet = (string) "appScheme未配置请联系客户经理";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='CHANNEL_ALIPAY']"
		[Register ("CHANNEL_ALIPAY")]
		public const string ChannelAlipay = (string) "02";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='CHANNEL_ALIPAY_MINI_PROGRAM']"
		[Register ("CHANNEL_ALIPAY_MINI_PROGRAM")]
		public const string ChannelAlipayMiniProgram = (string) "04";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='CHANNEL_UMSPAY']"
		[Register ("CHANNEL_UMSPAY")]
		public const string ChannelUmspay = (string) "03";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='CHANNEL_WEIXIN']"
		[Register ("CHANNEL_WEIXIN")]
		public const string ChannelWeixin = (string) "01";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='KEY_APPID']"
		[Register ("KEY_APPID")]
		public const string KeyAppid = (string) "appid";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='KEY_NONCESTR']"
		[Register ("KEY_NONCESTR")]
		public const string KeyNoncestr = (string) "noncestr";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='KEY_PACKAGE']"
		[Register ("KEY_PACKAGE")]
		public const string KeyPackage = (string) "package";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='KEY_PARTNERID']"
		[Register ("KEY_PARTNERID")]
		public const string KeyPartnerid = (string) "partnerid";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='KEY_PREPAYID']"
		[Register ("KEY_PREPAYID")]
		public const string KeyPrepayid = (string) "prepayid";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='KEY_QRCODE']"
		[Register ("KEY_QRCODE")]
		public const string KeyQrcode = (string) "qrCode";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='KEY_SIGN']"
		[Register ("KEY_SIGN")]
		public const string KeySign = (string) "sign";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='KEY_TIMESTAMP']"
		[Register ("KEY_TIMESTAMP")]
		public const string KeyTimestamp = (string) "timestamp";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='payChannel']"
		[Register ("payChannel")]
		public string PayChannel {
			get {
				// Each read fetches the field from the Java object again, with no managed copy
				// cached. The local reference is freed after its text is copied.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("payChannel.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// The new value is created as a local reference. After SetValue stores it in the
				// Java field, the field still refers to the string, so deleting the local
				// reference in the finally block is enough cleanup.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("payChannel.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/field[@name='payData']"
		[Register ("payData")]
		public string PayData {
			get {
				// Reads payData from the Java object on every access, with the same ownership
				// handling as PayChannel.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("payData.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// Setter mirrors PayChannel: it creates a local string, stores it in the Java
				// field and then deletes the local reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("payData.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java request class, reachable from elsewhere in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies this class's member cache to the base Java.Lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class handle and the managed type this
		/// request wrapper is declared for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java request object that already exists, such as one
		/// passed into n_SendPayRequest...
		/// </summary>
		protected UnifyPayRequest (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelvotor.pppay.unify']/class[@name='UnifyPayRequest']/constructor[@name='UnifyPayRequest' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UnifyPayRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this wrapper is already bound to a Java object, as when Java
			// itself constructs a managed subclass. Creating a second Java object is then skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass be created as its own Java
				// class rather than as a plain UnifyPayRequest.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The wrapper is bound to the new object before the Java constructor runs, so the
				// peer can be found if that constructor calls back into overridden members.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the no-argument Java constructor on the object that is now bound to this
				// wrapper.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
