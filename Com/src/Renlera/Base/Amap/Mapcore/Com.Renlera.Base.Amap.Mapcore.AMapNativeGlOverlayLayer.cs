/*
 * Wraps a Java overlay-layer object so managed code can drive it and managed subclasses can answer
 * calls Java makes on it. Each managed method packs its arguments into JNI values and invokes the
 * Java method through one static members cache keyed by name and signature. For each method, a
 * static connector builds, once, a delegate to an n_ callback that rebuilds managed arguments and
 * calls the virtual member, so overrides run. A nested listener interface has an invoker that
 * wraps Java listeners and an implementor that forwards callbacks to managed events and delegates,
 * attached through SetNativeFunCallListener.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Renlera.Base.Amap.Mapcore
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']"
	[global::Android.Runtime.Register ("com/renlera/base/amap/mapcore/AMapNativeGlOverlayLayer", DoNotGenerateAcw=true)]
	public class AMapNativeGlOverlayLayer : NativeBase
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/field[@name='mNative']"
		[Register ("mNative")]
		protected long MNative {
			// Reads the Java instance field mNative straight through JNI field access, with no
			// Java method call. The ".J" part of the key is the JNI type code for long, so the
			// value arrives as a 64-bit integer, and the field ID is looked up on first use and
			// then cached by _members.
			get {
				return _members.InstanceFields.GetInt64Value ("mNative.J", this);
			}
			set {
				// Writes the same Java field directly. No Java code runs on this write, so any
				// bookkeeping Java does inside its own methods around mNative does not happen
				// here.
				_members.InstanceFields.SetValue ("mNative.J", this, value);
			}
		}

		/// <summary>
		/// The JNI handle of the Java class that _members resolved from the registered class path.
		/// It is static, so every instance and every call shares the same class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the single static members object, so all instances share one cache of method
			// and field IDs. The cache is keyed by the "name.signature" strings used in the
			// members below.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the binding runtime which Java class and
			// managed type this wrapper was bound for. Comparing an instance's runtime type
			// against them lets an invoke choose between virtual dispatch and a direct call to the
			// Java implementation. That choice means base calls from a managed override reach Java
			// instead of looping back into the override.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type registered with _members. A subclass instance has a different
			// runtime type than this, which is what triggers the non-virtual path described on
			// ThresholdClass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The transfer value
		/// decides whether this wrapper takes over the given reference: TransferLocalRef means it
		/// takes ownership and releases the local ref, while DoNotTransfer leaves the caller's
		/// reference alone.
		/// </summary>
		protected AMapNativeGlOverlayLayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per process from the Java class path and this managed type. Method and field
		/// IDs are not resolved here; each one is looked up on the first call that uses its key and
		/// reused afterward.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renlera/base/amap/mapcore/AMapNativeGlOverlayLayer", typeof (AMapNativeGlOverlayLayer));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/constructor[@name='AMapNativeGlOverlayLayer' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AMapNativeGlOverlayLayer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object was created first and is only being attached
			// to this wrapper. Returning early keeps it to one Java object per wrapper instead of
			// creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than the bound type lets a managed subclass be created as
			// its own Java peer class. "()V" is the JNI signature of the no-argument constructor:
			// no parameters and a void return.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper takes ownership of the local reference returned by the start step, and
			// it becomes the instance's lasting handle. This must happen before
			// FinishCreateInstance, which completes construction on the now-attached object
			// through this wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the connector delegate for getEngineId after the first request. It stays null
		/// until the runtime asks for it, which happens only when a managed subclass exposes an
		/// override to Java.
		/// </summary>
		static Delegate cb_getEngineId;
#pragma warning disable 0169
		/// <summary>
		/// This is named in the Register attribute on EngineId's getter. On first call it wraps
		/// n_GetEngineId in a delegate whose type matches the callback: two pointers (JNI
		/// environment and this) returning an int. Later calls return the cached delegate.
		/// </summary>
		static Delegate GetGetEngineIdHandler ()
		{
			if (cb_getEngineId == null)
				cb_getEngineId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEngineId);
			return cb_getEngineId;
		}

		/// <summary>
		/// Entry point when Java calls getEngineId on the Java peer of a managed subclass.
		/// GetObject finds the managed wrapper for native__this, and DoNotTransfer leaves that
		/// reference with the JNI call frame. Reading the virtual EngineId then runs any override.
		/// </summary>
		static int n_GetEngineId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EngineId;
		}
#pragma warning restore 0169

		static Delegate cb_setEngineId_I;
#pragma warning disable 0169
		/// <summary>
		/// Connector for setEngineId, built once and cached like the getter's. The delegate type
		/// adds one int parameter after the two pointers and returns nothing.
		/// </summary>
		static Delegate GetSetEngineId_IHandler ()
		{
			if (cb_setEngineId_I == null)
				cb_setEngineId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEngineId_I);
			return cb_setEngineId_I;
		}

		/// <summary>
		/// Java's int argument arrives as p0 and is assigned through the virtual setter, so an
		/// overriding setter in a subclass receives the value.
		/// </summary>
		static void n_SetEngineId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EngineId = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='getEngineId' and count(parameter)=0]"
		public virtual unsafe int EngineId {
			[Register ("getEngineId", "()I", "GetGetEngineIdHandler")]
			get {
				const string __id = "getEngineId.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			
			// The setter builds a one-slot argument array on the stack with stackalloc. The array
			// lives only for this call and needs no heap allocation, so it must not be kept past
			// the invoke.
			[Register ("setEngineId", "(I)V", "GetSetEngineId_IHandler")]
			set {
				const string __id = "setEngineId.(I)V";
				
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached connector for getNative, following the same build-once pattern as the other
		/// connectors.
		/// </summary>
		static Delegate cb_getNative;
#pragma warning disable 0169
		static Delegate GetGetNativeHandler ()
		{
			if (cb_getNative == null)
				cb_getNative = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetNative);
			return cb_getNative;
		}

		/// <summary>
		/// Called from Java on a managed subclass's peer. It returns the managed Native value as
		/// the long that Java expects.
		/// </summary>
		static long n_GetNative (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Native;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='getNative' and count(parameter)=0]"
		protected override unsafe long Native {
			// Native only has a getter and overrides a member of NativeBase. It calls Java
			// getNative with the signature "()J" and returns the long result, without reading the
			// mNative field itself.
			[Register ("getNative", "()J", "GetGetNativeHandler")]
			get {
				const string __id = "getNative.()J";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached connector for clear. The type name includes "array" because the Java parameter is
		/// a String varargs array.
		/// </summary>
		static Delegate cb_clear_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetClear_arrayLjava_lang_String_Handler ()
		{
			if (cb_clear_arrayLjava_lang_String_ == null)
				cb_clear_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Clear_arrayLjava_lang_String_);
			return cb_clear_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java String[] into a new managed string[] and passes it to the
		/// virtual Clear. Afterward it copies the managed elements back into the Java array, so any
		/// changes an override makes are visible to the Java caller. A null conversion skips the
		/// copy-back.
		/// </summary>
		static void n_Clear_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[]? p0 = (string[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.Clear (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='clear' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
		[Register ("clear", "([Ljava/lang/String;)V", "GetClear_arrayLjava_lang_String_Handler")]
		public virtual unsafe void Clear (params string[]? p0)
		{
			const string __id = "clear.([Ljava/lang/String;)V";
		
			// NewArray creates a separate Java array holding copies of the strings. The managed
			// array and the Java array are then distinct, which is why results are copied back
			// explicitly in the finally block.
			var p0_ = JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0_);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The copy-back and the deletion of the local array reference happen only when p0
				// is non-null. They run in finally, so they happen even when the Java call throws.
				if (p0 != null) {
					JNIEnv.CopyArray (p0_, p0);
					JNIEnv.DeleteLocalRef (p0_);
				}
				// Keeps the managed array reachable until the JNI call and copy-back are done.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached connector for contain. The delegate type takes a reference and an int after the
		/// two pointers and returns a reference.
		/// </summary>
		static Delegate cb_contain_Lcom_amap_api_maps_model_LatLng_I;
#pragma warning disable 0169
		static Delegate GetContain_Lcom_amap_api_maps_model_LatLng_IHandler ()
		{
			if (cb_contain_Lcom_amap_api_maps_model_LatLng_I == null)
				cb_contain_Lcom_amap_api_maps_model_LatLng_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_Contain_Lcom_amap_api_maps_model_LatLng_I);
			return cb_contain_Lcom_amap_api_maps_model_LatLng_I;
		}

		/// <summary>
		/// Wraps the Java LatLng and takes the int as is, then calls the virtual Contain. The
		/// managed string result is turned into a new Java string, whose local reference becomes
		/// the value Java receives.
		/// </summary>
		static IntPtr n_Contain_Lcom_amap_api_maps_model_LatLng_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.LatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Contain (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='contain' and count(parameter)=2 and parameter[1][@type='com.amap.api.maps.model.LatLng'] and parameter[2][@type='int']]"
		[Register ("contain", "(Lcom/amap/api/maps/model/LatLng;I)Ljava/lang/String;", "GetContain_Lcom_amap_api_maps_model_LatLng_IHandler")]
		public virtual unsafe string Contain (global::Com.Amap.Api.Maps.Model.LatLng p0, int p1)
		{
			const string __id = "contain.(Lcom/amap/api/maps/model/LatLng;I)Ljava/lang/String;";
		
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null p0 is sent as a zero handle, which Java sees as null. Otherwise the raw
				// handle of the wrapper is passed, and it stays valid only while the wrapper is
				// alive.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the local reference returned by Java to GetString, which
				// reads the characters into a managed string and releases that reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the LatLng wrapper alive until Java has returned, since only its raw
				// handle was passed. Without this, the wrapper could be collected and its handle
				// released while the call is still running.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached connector for the no-argument createNative.
		/// </summary>
		static Delegate cb_createNative;
#pragma warning disable 0169
		static Delegate GetCreateNativeHandler ()
		{
			if (cb_createNative == null)
				cb_createNative = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CreateNative);
			return cb_createNative;
		}

		/// <summary>
		/// Forwards a Java createNative() call on a subclass peer to the managed override. Because
		/// the member is protected, only subclasses can override it.
		/// </summary>
		static void n_CreateNative (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CreateNative ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='createNative' and count(parameter)=0]"
		[Register ("createNative", "()V", "GetCreateNativeHandler")]
		protected override unsafe void CreateNative ()
		{
			const string __id = "createNative.()V";
		
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector for createNative(long). Its delegate type carries one long parameter,
		/// marked J.
		/// </summary>
		static Delegate cb_createNative_J;
#pragma warning disable 0169
		static Delegate GetCreateNative_JHandler ()
		{
			if (cb_createNative_J == null)
				cb_createNative_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_CreateNative_J);
			return cb_createNative_J;
		}

		/// <summary>
		/// Passes Java's long argument to the public CreateNative(long) overload, so a subclass
		/// that overrides that overload receives the call.
		/// </summary>
		static void n_CreateNative_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CreateNative (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='createNative' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("createNative", "(J)V", "GetCreateNative_JHandler")]
		public virtual unsafe void CreateNative (long p0)
		{
			// The "(J)V" in the key separates this overload from createNative(); mixing up the two
			// keys would resolve the wrong Java method.
			const string __id = "createNative.(J)V";
		
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector for createOverlay, which takes two reference parameters.
		/// </summary>
		static Delegate cb_createOverlay_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_;
#pragma warning disable 0169
		static Delegate GetCreateOverlay_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_Handler ()
		{
			if (cb_createOverlay_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_ == null)
				cb_createOverlay_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateOverlay_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_);
			return cb_createOverlay_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_;
		}

		/// <summary>
		/// Converts both Java arguments into managed form without taking ownership: the string is
		/// copied out, and BaseOptions is wrapped. It then calls the virtual CreateOverlay.
		/// </summary>
		static void n_CreateOverlay_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BaseOptions> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.CreateOverlay (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='createOverlay' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.amap.api.maps.model.BaseOptions']]"
		[Register ("createOverlay", "(Ljava/lang/String;Lcom/amap/api/maps/model/BaseOptions;)V", "GetCreateOverlay_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_Handler")]
		public virtual unsafe void CreateOverlay (string p0, global::Com.Amap.Api.Maps.Model.BaseOptions p1)
		{
			const string __id = "createOverlay.(Ljava/lang/String;Lcom/amap/api/maps/model/BaseOptions;)V";
		
			// A Java string is created before the try block and released in finally. Local
			// references sit in a limited per-frame table, so each one created here is deleted
			// even if the Java call throws.
			var p0_ = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0_);
				// A null BaseOptions becomes a zero handle, so Java receives null. KeepAlive in
				// finally keeps a non-null wrapper alive until the call has returned.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (p0_);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached connector for finalizeNative.
		/// </summary>
		static Delegate cb_finalizeNative;
#pragma warning disable 0169
		static Delegate GetFinalizeNativeHandler ()
		{
			if (cb_finalizeNative == null)
				cb_finalizeNative = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FinalizeNative);
			return cb_finalizeNative;
		}

		/// <summary>
		/// Lets a managed subclass override finalizeNative. The Java call is routed to the
		/// protected virtual FinalizeNative.
		/// </summary>
		static void n_FinalizeNative (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FinalizeNative ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='finalizeNative' and count(parameter)=0]"
		[Register ("finalizeNative", "()V", "GetFinalizeNativeHandler")]
		protected override unsafe void FinalizeNative ()
		{
			// Calls Java finalizeNative with no arguments. It overrides NativeBase, and only
			// subclasses can call it from managed code.
			const string __id = "finalizeNative.()V";
		
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector for getCurrentParticleNum. The delegate takes one reference and returns
		/// an int.
		/// </summary>
		static Delegate cb_getCurrentParticleNum_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetCurrentParticleNum_Ljava_lang_String_Handler ()
		{
			if (cb_getCurrentParticleNum_Ljava_lang_String_ == null)
				cb_getCurrentParticleNum_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetCurrentParticleNum_Ljava_lang_String_);
			return cb_getCurrentParticleNum_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed string and returns the override's int result
		/// directly as the JNI return value.
		/// </summary>
		static int n_GetCurrentParticleNum_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetCurrentParticleNum (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='getCurrentParticleNum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getCurrentParticleNum", "(Ljava/lang/String;)I", "GetGetCurrentParticleNum_Ljava_lang_String_Handler")]
		public virtual unsafe int GetCurrentParticleNum (string p0)
		{
			// The string argument is converted to a temporary Java string, and the int result is
			// returned after that temporary reference is released in finally.
			const string __id = "getCurrentParticleNum.(Ljava/lang/String;)I";
		
			var p0_ = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0_);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (p0_);
			}
		}

		/// <summary>
		/// Cached connector for getNativeProperties, which takes three references and returns one
		/// reference.
		/// </summary>
		static Delegate cb_getNativeProperties_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGetNativeProperties_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
		{
			if (cb_getNativeProperties_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ == null)
				cb_getNativeProperties_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetNativeProperties_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_);
			return cb_getNativeProperties_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// Converts both strings and the Object[] into managed form, then calls the override. The
		/// result becomes a new local reference for Java, and the managed array is copied back into
		/// the Java array before returning, so element changes reach the caller.
		/// </summary>
		static IntPtr n_GetNativeProperties_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = (global::Java.Lang.Object[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetNativeProperties (p0, p1, p2));
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='getNativeProperties' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("getNativeProperties", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/Object;", "GetGetNativeProperties_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
		public virtual unsafe global::Java.Lang.Object? GetNativeProperties (string p0, string p1, global::Java.Lang.Object[]? p2)
		{
			const string __id = "getNativeProperties.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/Object;";
		
			var p0_ = JNIEnv.NewString (p0);
			var p1_ = JNIEnv.NewString (p1);
			// For example, p2 = {a, b} yields a Java Object[2] holding the two handles. After the
			// call, whatever Java left in those two slots is written back into p2.
			var p2_ = JNIEnv.NewArray (p2);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0_);
				__args [1] = new JniArgumentValue (p1_);
				__args [2] = new JniArgumentValue (p2_);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is handed to GetObject with TransferLocalRef, so
				// the wrapper owns it. A Java null result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both temporary strings are released on every path. The array reference is
				// released only inside the non-null branch, right after the copy-back.
				JNIEnv.DeleteLocalRef (p0_);
				JNIEnv.DeleteLocalRef (p1_);
				if (p2 != null) {
					JNIEnv.CopyArray (p2_, p2);
					JNIEnv.DeleteLocalRef (p2_);
				}
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached connector for removeOverlay.
		/// </summary>
		static Delegate cb_removeOverlay_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveOverlay_Ljava_lang_String_Handler ()
		{
			if (cb_removeOverlay_Ljava_lang_String_ == null)
				cb_removeOverlay_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveOverlay_Ljava_lang_String_);
			return cb_removeOverlay_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument into a managed string and calls the virtual
		/// RemoveOverlay, so an override sees the same string.
		/// </summary>
		static void n_RemoveOverlay_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveOverlay (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='removeOverlay' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeOverlay", "(Ljava/lang/String;)V", "GetRemoveOverlay_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveOverlay (string p0)
		{
			const string __id = "removeOverlay.(Ljava/lang/String;)V";
		
			// The temporary Java string lives only for this call and is deleted in finally,
			// whether or not Java throws.
			var p0_ = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0_);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (p0_);
			}
		}

		/// <summary>
		/// Cached connector for render. Its delegate type lists two ints and one boolean (Z) after
		/// the two pointers.
		/// </summary>
		static Delegate cb_render_IIZ;
#pragma warning disable 0169
		static Delegate GetRender_IIZHandler ()
		{
			if (cb_render_IIZ == null)
				cb_render_IIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIZ_V) n_Render_IIZ);
			return cb_render_IIZ;
		}

		/// <summary>
		/// Forwards Java's render arguments to the managed override in the same order: two ints,
		/// then a bool.
		/// </summary>
		static void n_Render_IIZ (IntPtr jnienv, IntPtr native__this, int p0, int p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Render (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='render' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("render", "(IIZ)V", "GetRender_IIZHandler")]
		public virtual unsafe void Render (int p0, int p1, bool p2)
		{
			// The signature "(IIZ)V" means two ints, one boolean, and a void return. Each value
			// goes into its own stack slot in that order, so changing the order of the slots would
			// change what Java receives.
			const string __id = "render.(IIZ)V";
		
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector for setAMapEngine, which takes one long parameter.
		/// </summary>
		static Delegate cb_setAMapEngine_J;
#pragma warning disable 0169
		static Delegate GetSetAMapEngine_JHandler ()
		{
			if (cb_setAMapEngine_J == null)
				cb_setAMapEngine_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetAMapEngine_J);
			return cb_setAMapEngine_J;
		}

		/// <summary>
		/// Forwards the long argument from Java to the virtual SetAMapEngine unchanged.
		/// </summary>
		static void n_SetAMapEngine_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAMapEngine (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='setAMapEngine' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setAMapEngine", "(J)V", "GetSetAMapEngine_JHandler")]
		public virtual unsafe void SetAMapEngine (long p0)
		{
			// Passes the long value as the single JNI argument. The value is sent as is, and
			// nothing on the managed side checks it.
			const string __id = "setAMapEngine.(J)V";
		
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector for setNativeFunCallListener, which takes one reference.
		/// </summary>
		static Delegate cb_setNativeFunCallListener_Lcom_renlera_base_amap_mapcore_AMapNativeGlOverlayLayer_NativeFunCallListener_;
#pragma warning disable 0169
		static Delegate GetSetNativeFunCallListener_Lcom_renlera_base_amap_mapcore_AMapNativeGlOverlayLayer_NativeFunCallListener_Handler ()
		{
			if (cb_setNativeFunCallListener_Lcom_renlera_base_amap_mapcore_AMapNativeGlOverlayLayer_NativeFunCallListener_ == null)
				cb_setNativeFunCallListener_Lcom_renlera_base_amap_mapcore_AMapNativeGlOverlayLayer_NativeFunCallListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNativeFunCallListener_Lcom_renlera_base_amap_mapcore_AMapNativeGlOverlayLayer_NativeFunCallListener_);
			return cb_setNativeFunCallListener_Lcom_renlera_base_amap_mapcore_AMapNativeGlOverlayLayer_NativeFunCallListener_;
		}

		/// <summary>
		/// Wraps the incoming Java listener as an INativeFunCallListener. That wrapper is the
		/// existing managed implementor if it came from managed code, and an invoker otherwise. It
		/// then passes the listener to the override.
		/// </summary>
		static void n_SetNativeFunCallListener_Lcom_renlera_base_amap_mapcore_AMapNativeGlOverlayLayer_NativeFunCallListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetNativeFunCallListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='setNativeFunCallListener' and count(parameter)=1 and parameter[1][@type='com.renlera.base.amap.mapcore.AMapNativeGlOverlayLayer.NativeFunCallListener']]"
		[Register ("setNativeFunCallListener", "(Lcom/renlera/base/amap/mapcore/AMapNativeGlOverlayLayer$NativeFunCallListener;)V", "GetSetNativeFunCallListener_Lcom_renlera_base_amap_mapcore_AMapNativeGlOverlayLayer_NativeFunCallListener_Handler")]
		public virtual unsafe void SetNativeFunCallListener (global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener? p0)
		{
			// The events below call this method to attach or detach their shared implementor, so
			// overriding it changes how those events are registered.
			const string __id = "setNativeFunCallListener.(Lcom/renlera/base/amap/mapcore/AMapNativeGlOverlayLayer$NativeFunCallListener;)V";
		
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The interface is cast to Java.Lang.Object to read its handle, which works
				// because both the invoker and the implementor derive from it. A null listener is
				// sent as a zero handle, which is how the event remove paths clear the listener.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_updateOptions_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_;
#pragma warning disable 0169
		static Delegate GetUpdateOptions_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_Handler ()
		{
			if (cb_updateOptions_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_ == null)
				cb_updateOptions_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateOptions_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_);
			return cb_updateOptions_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_;
		}

		static void n_UpdateOptions_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BaseOptions> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateOptions (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.amap.mapcore']/class[@name='AMapNativeGlOverlayLayer']/method[@name='updateOptions' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.amap.api.maps.model.BaseOptions']]"
		[Register ("updateOptions", "(Ljava/lang/String;Lcom/amap/api/maps/model/BaseOptions;)V", "GetUpdateOptions_Ljava_lang_String_Lcom_amap_api_maps_model_BaseOptions_Handler")]
		public virtual unsafe void UpdateOptions (string p0, global::Com.Amap.Api.Maps.Model.BaseOptions p1)
		{
			const string __id = "updateOptions.(Ljava/lang/String;Lcom/amap/api/maps/model/BaseOptions;)V";
		
			var p0_ = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0_);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (p0_);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The one weak reference shared by the GetAMapResource, RedrawInfowindow and
		/// SetRunLowFrame events. All three attach handlers to the same implementor, which is the
		/// object passed to SetNativeFunCallListener.
		/// </summary>
		WeakReference? weak_implementor_SetNativeFunCallListener;

		/// <summary>
		/// On add, EventHelper looks at the shared weak reference. If it holds no live implementor,
		/// it creates one through the factory, stores it, and passes it to
		/// SetNativeFunCallListener. It then appends the handler to that implementor's
		/// GetAMapResourceHandler.
		/// </summary>
		public event EventHandler<GetAMapResourceEventArgs> GetAMapResource {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener, global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor> (
						ref weak_implementor_SetNativeFunCallListener,
						__CreateINativeFunCallListenerImplementor,
						SetNativeFunCallListener,
						__h => __h.GetAMapResourceHandler += value);
			}
			// On remove, EventHelper detaches the handler and then checks __IsEmpty. For example,
			// after adding both GetAMapResource and RedrawInfowindow and removing only the first,
			// the redraw handler is still set, so the listener stays attached. Removing the second
			// clears everything, and null is passed to SetNativeFunCallListener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener, global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor> (
						ref weak_implementor_SetNativeFunCallListener,
						global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor.__IsEmpty,
						(v) => { SetNativeFunCallListener (null); },
						__h => __h.GetAMapResourceHandler -= value);
			}
		}

		/// <summary>
		/// This weak reference is used only by the GetBuildInImageData property. It is separate
		/// from the event weak reference above.
		/// </summary>
		WeakReference? weak_implementor_GetBuildInImageData;
		/// <summary>
		/// Returns null when nothing was ever stored or when the implementor has been collected.
		/// Otherwise it returns the implementor the reference points to.
		/// </summary>
		global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor? ImplGetBuildInImageData {
			get {
				return weak_implementor_GetBuildInImageData == null ? null : weak_implementor_GetBuildInImageData.Target as global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor;
			}
			set {
				// Each assignment creates a new WeakReference with trackResurrection set to true,
				// so the reference keeps pointing at its target through finalization.
				weak_implementor_GetBuildInImageData = new WeakReference (value, true);
			}
		}
		
		/// <summary>
		/// The getter returns the delegate held by the implementor, or null. The setter reuses a
		/// live implementor, or creates one with this layer as sender, and then replaces the
		/// delegate. Because the delegate returns a value, a single handler is stored rather than a
		/// combined list.
		/// </summary>
		public NativeFunCallGetBuildInImageDataHandler GetBuildInImageData {
			get {
				return ImplGetBuildInImageData == null ? null : ImplGetBuildInImageData.GetBuildInImageDataHandler;
			}
			set {
				var impl = ImplGetBuildInImageData;
				if (impl == null) {
					impl = new global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor (this);
					ImplGetBuildInImageData = impl;
				}
				impl.GetBuildInImageDataHandler = value;
			}
		}
		/// <summary>
		/// The weak reference behind the GetCustomImageData property. It follows the same rules as
		/// the one for built-in image data.
		/// </summary>
		WeakReference? weak_implementor_GetCustomImageData;
		global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor? ImplGetCustomImageData {
			get {
				return weak_implementor_GetCustomImageData == null ? null : weak_implementor_GetCustomImageData.Target as global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor;
			}
			set {
				weak_implementor_GetCustomImageData = new WeakReference (value, true);
			}
		}
		
		/// <summary>
		/// Stores or reads the delegate that answers getCustomImageData. Assigning null stores
		/// null, which makes the implementor return null to Java.
		/// </summary>
		public NativeFunCallGetCustomImageDataHandler GetCustomImageData {
			get {
				return ImplGetCustomImageData == null ? null : ImplGetCustomImageData.GetCustomImageDataHandler;
			}
			set {
				var impl = ImplGetCustomImageData;
				if (impl == null) {
					impl = new global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor (this);
					ImplGetCustomImageData = impl;
				}
				impl.GetCustomImageDataHandler = value;
			}
		}
		/// <summary>
		/// The weak reference behind GetInfoContents, created and read the same way as the others.
		/// </summary>
		WeakReference? weak_implementor_GetInfoContents;
		global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor? ImplGetInfoContents {
			get {
				return weak_implementor_GetInfoContents == null ? null : weak_implementor_GetInfoContents.Target as global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor;
			}
			set {
				weak_implementor_GetInfoContents = new WeakReference (value, true);
			}
		}
		
		/// <summary>
		/// Holds the delegate that maps a string argument to a BitmapDescriptor for
		/// getInfoContents. An existing implementor is reused, and a new one is created only when
		/// none is alive.
		/// </summary>
		public NativeFunCallGetInfoContentsHandler GetInfoContents {
			get {
				return ImplGetInfoContents == null ? null : ImplGetInfoContents.GetInfoContentsHandler;
			}
			set {
				var impl = ImplGetInfoContents;
				if (impl == null) {
					impl = new global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor (this);
					ImplGetInfoContents = impl;
				}
				impl.GetInfoContentsHandler = value;
			}
		}
		/// <summary>
		/// The weak reference behind the GetInfoWindow property.
		/// </summary>
		WeakReference? weak_implementor_GetInfoWindow;
		global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor? ImplGetInfoWindow {
			get {
				return weak_implementor_GetInfoWindow == null ? null : weak_implementor_GetInfoWindow.Target as global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor;
			}
			set {
				weak_implementor_GetInfoWindow = new WeakReference (value, true);
			}
		}
		
		/// <summary>
		/// Stores the delegate that answers getInfoWindow. The setter always replaces the previous
		/// delegate rather than adding to it.
		/// </summary>
		public NativeFunCallGetInfoWindowHandler GetInfoWindow {
			get {
				return ImplGetInfoWindow == null ? null : ImplGetInfoWindow.GetInfoWindowHandler;
			}
			set {
				var impl = ImplGetInfoWindow;
				if (impl == null) {
					impl = new global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor (this);
					ImplGetInfoWindow = impl;
				}
				impl.GetInfoWindowHandler = value;
			}
		}
		/// <summary>
		/// The weak reference behind GetInfoWindowClick.
		/// </summary>
		WeakReference? weak_implementor_GetInfoWindowClick;
		global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor? ImplGetInfoWindowClick {
			get {
				return weak_implementor_GetInfoWindowClick == null ? null : weak_implementor_GetInfoWindowClick.Target as global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor;
			}
			set {
				weak_implementor_GetInfoWindowClick = new WeakReference (value, true);
			}
		}
		
		/// <summary>
		/// Reads or replaces the delegate that answers getInfoWindowClick, on the implementor held
		/// by its own weak reference.
		/// </summary>
		public NativeFunCallGetInfoWindowClickHandler GetInfoWindowClick {
			get {
				return ImplGetInfoWindowClick == null ? null : ImplGetInfoWindowClick.GetInfoWindowClickHandler;
			}
			set {
				var impl = ImplGetInfoWindowClick;
				if (impl == null) {
					impl = new global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor (this);
					ImplGetInfoWindowClick = impl;
				}
				impl.GetInfoWindowClickHandler = value;
			}
		}
		/// <summary>
		/// The weak reference behind GetInfoWindowUpdateOffsetTime.
		/// </summary>
		WeakReference? weak_implementor_GetInfoWindowUpdateOffsetTime;
		global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor? ImplGetInfoWindowUpdateOffsetTime {
			get {
				return weak_implementor_GetInfoWindowUpdateOffsetTime == null ? null : weak_implementor_GetInfoWindowUpdateOffsetTime.Target as global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor;
			}
			set {
				weak_implementor_GetInfoWindowUpdateOffsetTime = new WeakReference (value, true);
			}
		}
		
		/// <summary>
		/// This delegate returns a long rather than a BitmapDescriptor. When no delegate is set,
		/// the implementor answers Java with 0, the default long.
		/// </summary>
		public NativeFunCallGetInfoWindowUpdateOffsetTimeHandler GetInfoWindowUpdateOffsetTime {
			get {
				return ImplGetInfoWindowUpdateOffsetTime == null ? null : ImplGetInfoWindowUpdateOffsetTime.GetInfoWindowUpdateOffsetTimeHandler;
			}
			set {
				var impl = ImplGetInfoWindowUpdateOffsetTime;
				if (impl == null) {
					impl = new global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor (this);
					ImplGetInfoWindowUpdateOffsetTime = impl;
				}
				impl.GetInfoWindowUpdateOffsetTimeHandler = value;
			}
		}
		/// <summary>
		/// The weak reference behind GetOverturnInfoWindow.
		/// </summary>
		WeakReference? weak_implementor_GetOverturnInfoWindow;
		global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor? ImplGetOverturnInfoWindow {
			get {
				return weak_implementor_GetOverturnInfoWindow == null ? null : weak_implementor_GetOverturnInfoWindow.Target as global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor;
			}
			set {
				weak_implementor_GetOverturnInfoWindow = new WeakReference (value, true);
			}
		}
		
		/// <summary>
		/// Stores the delegate that answers getOverturnInfoWindow, reusing the implementor only
		/// while its weak reference still has a live target.
		/// </summary>
		public NativeFunCallGetOverturnInfoWindowHandler GetOverturnInfoWindow {
			get {
				return ImplGetOverturnInfoWindow == null ? null : ImplGetOverturnInfoWindow.GetOverturnInfoWindowHandler;
			}
			set {
				var impl = ImplGetOverturnInfoWindow;
				if (impl == null) {
					impl = new global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor (this);
					ImplGetOverturnInfoWindow = impl;
				}
				impl.GetOverturnInfoWindowHandler = value;
			}
		}
		/// <summary>
		/// The weak reference behind GetOverturnInfoWindowClick.
		/// </summary>
		WeakReference? weak_implementor_GetOverturnInfoWindowClick;
		global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor? ImplGetOverturnInfoWindowClick {
			get {
				return weak_implementor_GetOverturnInfoWindowClick == null ? null : weak_implementor_GetOverturnInfoWindowClick.Target as global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor;
			}
			set {
				weak_implementor_GetOverturnInfoWindowClick = new WeakReference (value, true);
			}
		}

		/// <summary>
		/// Reads or replaces the delegate that answers getOverturnInfoWindowClick. A new
		/// implementor created here gets this layer as its sender.
		/// </summary>
		public NativeFunCallGetOverturnInfoWindowClickHandler GetOverturnInfoWindowClick {
			get {
				return ImplGetOverturnInfoWindowClick == null ? null : ImplGetOverturnInfoWindowClick.GetOverturnInfoWindowClickHandler;
			}
			set {
				var impl = ImplGetOverturnInfoWindowClick;
				if (impl == null) {
					impl = new global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor (this);
					ImplGetOverturnInfoWindowClick = impl;
				}
				impl.GetOverturnInfoWindowClickHandler = value;
			}
		}

		/// <summary>
		/// Shares the listener weak reference with the other two events, so adding a handler here
		/// can be what first attaches the implementor to Java.
		/// </summary>
		public event EventHandler RedrawInfowindow {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener, global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor> (
						ref weak_implementor_SetNativeFunCallListener,
						__CreateINativeFunCallListenerImplementor,
						SetNativeFunCallListener,
						__h => __h.OnRedrawInfowindowHandler += value);
			}
			// Removes the redraw handler and detaches the listener only when __IsEmpty reports
			// that all eleven handler fields are null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener, global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor> (
						ref weak_implementor_SetNativeFunCallListener,
						global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor.__IsEmpty,
						(v) => { SetNativeFunCallListener (null); },
						__h => __h.OnRedrawInfowindowHandler -= value);
			}
		}

		/// <summary>
		/// Handlers receive the Java boolean wrapped in SetRunLowFrameEventArgs.
		/// </summary>
		public event EventHandler<SetRunLowFrameEventArgs> SetRunLowFrame {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener, global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor> (
						ref weak_implementor_SetNativeFunCallListener,
						__CreateINativeFunCallListenerImplementor,
						SetNativeFunCallListener,
						__h => __h.OnSetRunLowFrameHandler += value);
			}
			// On removal, the same rule applies as for the other two events: the listener is
			// cleared only when no handler of any kind is left on the shared implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener, global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor> (
						ref weak_implementor_SetNativeFunCallListener,
						global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor.__IsEmpty,
						(v) => { SetNativeFunCallListener (null); },
						__h => __h.OnSetRunLowFrameHandler -= value);
			}
		}
		
		/// <summary>
		/// Factory that EventHelper calls when no live implementor exists. Passing this makes every
		/// event raised by the implementor report this layer as sender.
		/// </summary>
		global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor __CreateINativeFunCallListenerImplementor ()
		{
			return new global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListenerImplementor (this);
		}

		/// <summary>
		/// Built-in image data is requested with an int. A null BitmapDescriptor result reaches
		/// Java as null.
		/// </summary>
		public delegate global::Com.Amap.Api.Maps.Model.BitmapDescriptor? NativeFunCallGetBuildInImageDataHandler (int p0);
		/// <summary>
		/// Custom image data is requested with an ImageOptions, which may be null.
		/// </summary>
		public delegate global::Com.Amap.Api.Maps.Model.BitmapDescriptor? NativeFunCallGetCustomImageDataHandler (global::Com.Amap.Api.Maps.Model.ImageOptions? p0);
		public delegate global::Com.Amap.Api.Maps.Model.BitmapDescriptor? NativeFunCallGetInfoContentsHandler (string? p0);
		public delegate global::Com.Amap.Api.Maps.Model.BitmapDescriptor? NativeFunCallGetInfoWindowHandler (string? p0);
		public delegate global::Com.Amap.Api.Maps.Model.BitmapDescriptor? NativeFunCallGetInfoWindowClickHandler (string? p0);
		/// <summary>
		/// The only delegate that returns a primitive. Its long result goes back to Java unchanged.
		/// </summary>
		public delegate long NativeFunCallGetInfoWindowUpdateOffsetTimeHandler (string? p0);
		public delegate global::Com.Amap.Api.Maps.Model.BitmapDescriptor? NativeFunCallGetOverturnInfoWindowHandler (string? p0);
		public delegate global::Com.Amap.Api.Maps.Model.BitmapDescriptor? NativeFunCallGetOverturnInfoWindowClickHandler (string? p0);

		/// <summary>
		/// Wraps a Java object that implements the listener but has no managed peer. The runtime
		/// picks this type through the RegisterAttribute on the interface below.
		/// </summary>
		[global::Android.Runtime.Register ("com/renlera/base/amap/mapcore/AMapNativeGlOverlayLayer$NativeFunCallListener", DoNotGenerateAcw=true)]
		internal class INativeFunCallListenerInvoker : global::Java.Lang.Object, INativeFunCallListener {

			/// <summary>
			/// Members cache for the listener interface. It is used here only for the interface
			/// class handle and the managed type, while the calls below cache their own method IDs.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/renlera/base/amap/mapcore/AMapNativeGlOverlayLayer$NativeFunCallListener", typeof (INativeFunCallListenerInvoker));

			/// <summary>
			/// The handle of the interface class itself. Validate uses it to check that a wrapped
			/// object implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Returns the per-instance class_ref, which is the concrete Java class of the
				// wrapped object, rather than the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// A global reference to the wrapped object's runtime class. Each method ID below is
			/// looked up on it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed wrapper for a listener handle, reusing an existing one or
			/// creating an invoker. Ownership of the handle follows transfer.
			/// </summary>
			public static INativeFunCallListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<INativeFunCallListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException, naming the object's actual Java class, when the handle
			/// does not implement the interface. Because it runs inside the base constructor
			/// argument list, the base constructor never receives a handle of the wrong type.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.renlera.base.amap.mapcore.AMapNativeGlOverlayLayer.NativeFunCallListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global class reference and zeroes the field, so a second Dispose
				// skips the delete before calling base.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which is valid only in the current JNI
			/// frame. It is promoted to a global reference so it can be used on later calls, and
			/// the local one is deleted right away.
			/// </summary>
			public INativeFunCallListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Connector for getAMapResource. The runtime uses it when a managed class implementing
			/// INativeFunCallListener, such as the implementor, is called from Java.
			/// </summary>
			static Delegate? cb_getAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_;
#pragma warning disable 0169
			static Delegate GetGetAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_Handler ()
			{
				if (cb_getAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_ == null)
					cb_getAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_);
				return cb_getAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_;
			}

			/// <summary>
			/// Finds the managed listener behind native__this and wraps the AMapAppRequestParam
			/// argument without taking its reference. It then calls the interface method, which on
			/// the implementor raises the GetAMapResource event.
			/// </summary>
			static void n_GetAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.GetAMapResource (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Each method ID field starts as zero and is filled on the first call. Because it
			/// lives on the instance, each invoker performs its own lookup once.
			/// </summary>
			IntPtr id_getAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_;
			public unsafe void GetAMapResource (global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam p0)
			{
				if (id_getAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_ == IntPtr.Zero)
					id_getAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_ = JNIEnv.GetMethodID (class_ref, "getAMapResource", "(Lcom/renlera/base/ae/gmap/AMapAppRequestParam;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A plain JNI virtual call on the wrapped object, so the Java class's own
				// implementation of getAMapResource runs.
				JNIEnv.CallVoidMethod (Handle, id_getAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_, __args);
			}

			static Delegate? cb_getBuildInImageData_I;
#pragma warning disable 0169
			static Delegate GetGetBuildInImageData_IHandler ()
			{
				if (cb_getBuildInImageData_I == null)
					cb_getBuildInImageData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetBuildInImageData_I);
				return cb_getBuildInImageData_I;
			}

			/// <summary>
			/// Sends the managed BitmapDescriptor back to Java as a new local reference. A null
			/// result becomes a zero handle.
			/// </summary>
			static IntPtr n_GetBuildInImageData_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetBuildInImageData (p0));
			}
#pragma warning restore 0169

			IntPtr id_getBuildInImageData_I;
			public unsafe global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetBuildInImageData (int p0)
			{
				if (id_getBuildInImageData_I == IntPtr.Zero)
					id_getBuildInImageData_I = JNIEnv.GetMethodID (class_ref, "getBuildInImageData", "(I)Lcom/amap/api/maps/model/BitmapDescriptor;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The int goes in a single JValue. The returned local reference is owned and
				// wrapped by GetObject, and a null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BitmapDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getBuildInImageData_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_getCustomImageData_Lcom_amap_api_maps_model_ImageOptions_;
#pragma warning disable 0169
			static Delegate GetGetCustomImageData_Lcom_amap_api_maps_model_ImageOptions_Handler ()
			{
				if (cb_getCustomImageData_Lcom_amap_api_maps_model_ImageOptions_ == null)
					cb_getCustomImageData_Lcom_amap_api_maps_model_ImageOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCustomImageData_Lcom_amap_api_maps_model_ImageOptions_);
				return cb_getCustomImageData_Lcom_amap_api_maps_model_ImageOptions_;
			}

			/// <summary>
			/// Wraps the ImageOptions argument, which may be null, and returns the listener's
			/// BitmapDescriptor to Java as a new local reference.
			/// </summary>
			static IntPtr n_GetCustomImageData_Lcom_amap_api_maps_model_ImageOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.ImageOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetCustomImageData (p0));
			}
#pragma warning restore 0169

			IntPtr id_getCustomImageData_Lcom_amap_api_maps_model_ImageOptions_;
			public unsafe global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetCustomImageData (global::Com.Amap.Api.Maps.Model.ImageOptions p0)
			{
				if (id_getCustomImageData_Lcom_amap_api_maps_model_ImageOptions_ == IntPtr.Zero)
					id_getCustomImageData_Lcom_amap_api_maps_model_ImageOptions_ = JNIEnv.GetMethodID (class_ref, "getCustomImageData", "(Lcom/amap/api/maps/model/ImageOptions;)Lcom/amap/api/maps/model/BitmapDescriptor;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null ImageOptions is passed as a zero handle, and the result is wrapped with
				// ownership of Java's local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BitmapDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getCustomImageData_Lcom_amap_api_maps_model_ImageOptions_, __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_getInfoContents_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetInfoContents_Ljava_lang_String_Handler ()
			{
				if (cb_getInfoContents_Ljava_lang_String_ == null)
					cb_getInfoContents_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetInfoContents_Ljava_lang_String_);
				return cb_getInfoContents_Ljava_lang_String_;
			}

			/// <summary>
			/// Unlike the overlay-layer callbacks, this one does not force the string to be
			/// non-null, matching the nullable parameter of the interface method.
			/// </summary>
			static IntPtr n_GetInfoContents_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetInfoContents (p0));
			}
#pragma warning restore 0169

			IntPtr id_getInfoContents_Ljava_lang_String_;
			public unsafe global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetInfoContents (string? p0)
			{
				if (id_getInfoContents_Ljava_lang_String_ == IntPtr.Zero)
					id_getInfoContents_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getInfoContents", "(Ljava/lang/String;)Lcom/amap/api/maps/model/BitmapDescriptor;");
				// The string argument becomes a temporary Java string. It is deleted once the Java
				// result has been wrapped, and the result is then returned.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __ret = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BitmapDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getInfoContents_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static Delegate? cb_getInfoWindow_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetInfoWindow_Ljava_lang_String_Handler ()
			{
				if (cb_getInfoWindow_Ljava_lang_String_ == null)
					cb_getInfoWindow_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetInfoWindow_Ljava_lang_String_);
				return cb_getInfoWindow_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the string, which may be null, and hands the listener's BitmapDescriptor
			/// back to Java as a new local reference.
			/// </summary>
			static IntPtr n_GetInfoWindow_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetInfoWindow (p0));
			}
#pragma warning restore 0169

			IntPtr id_getInfoWindow_Ljava_lang_String_;
			public unsafe global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetInfoWindow (string? p0)
			{
				if (id_getInfoWindow_Ljava_lang_String_ == IntPtr.Zero)
					id_getInfoWindow_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getInfoWindow", "(Ljava/lang/String;)Lcom/amap/api/maps/model/BitmapDescriptor;");
				// Follows the same steps as GetInfoContents: create a temporary string, call Java,
				// wrap the result, then delete the temporary string.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __ret = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BitmapDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getInfoWindow_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static Delegate? cb_getInfoWindowClick_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetInfoWindowClick_Ljava_lang_String_Handler ()
			{
				if (cb_getInfoWindowClick_Ljava_lang_String_ == null)
					cb_getInfoWindowClick_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetInfoWindowClick_Ljava_lang_String_);
				return cb_getInfoWindowClick_Ljava_lang_String_;
			}

			/// <summary>
			/// Forwards getInfoWindowClick from Java to the managed listener with the copied
			/// string.
			/// </summary>
			static IntPtr n_GetInfoWindowClick_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetInfoWindowClick (p0));
			}
#pragma warning restore 0169

			IntPtr id_getInfoWindowClick_Ljava_lang_String_;
			public unsafe global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetInfoWindowClick (string? p0)
			{
				if (id_getInfoWindowClick_Ljava_lang_String_ == IntPtr.Zero)
					id_getInfoWindowClick_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getInfoWindowClick", "(Ljava/lang/String;)Lcom/amap/api/maps/model/BitmapDescriptor;");
				// Calls getInfoWindowClick on the wrapped Java listener using the method ID cached
				// for this instance.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __ret = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BitmapDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getInfoWindowClick_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static Delegate? cb_getInfoWindowUpdateOffsetTime_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetInfoWindowUpdateOffsetTime_Ljava_lang_String_Handler ()
			{
				if (cb_getInfoWindowUpdateOffsetTime_Ljava_lang_String_ == null)
					cb_getInfoWindowUpdateOffsetTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_J) n_GetInfoWindowUpdateOffsetTime_Ljava_lang_String_);
				return cb_getInfoWindowUpdateOffsetTime_Ljava_lang_String_;
			}

			/// <summary>
			/// The long result needs no reference handling, so it is returned as is.
			/// </summary>
			static long n_GetInfoWindowUpdateOffsetTime_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				long __ret = __this.GetInfoWindowUpdateOffsetTime (p0);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_getInfoWindowUpdateOffsetTime_Ljava_lang_String_;
			public unsafe long GetInfoWindowUpdateOffsetTime (string? p0)
			{
				if (id_getInfoWindowUpdateOffsetTime_Ljava_lang_String_ == IntPtr.Zero)
					id_getInfoWindowUpdateOffsetTime_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getInfoWindowUpdateOffsetTime", "(Ljava/lang/String;)J");
				// CallLongMethod returns a primitive, so only the temporary string reference needs
				// releasing.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __ret = JNIEnv.CallLongMethod (Handle, id_getInfoWindowUpdateOffsetTime_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static Delegate? cb_getOverturnInfoWindow_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetOverturnInfoWindow_Ljava_lang_String_Handler ()
			{
				if (cb_getOverturnInfoWindow_Ljava_lang_String_ == null)
					cb_getOverturnInfoWindow_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetOverturnInfoWindow_Ljava_lang_String_);
				return cb_getOverturnInfoWindow_Ljava_lang_String_;
			}

			/// <summary>
			/// Forwards getOverturnInfoWindow, converting the result into a new local reference for
			/// Java.
			/// </summary>
			static IntPtr n_GetOverturnInfoWindow_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetOverturnInfoWindow (p0));
			}
#pragma warning restore 0169

			IntPtr id_getOverturnInfoWindow_Ljava_lang_String_;
			public unsafe global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetOverturnInfoWindow (string? p0)
			{
				if (id_getOverturnInfoWindow_Ljava_lang_String_ == IntPtr.Zero)
					id_getOverturnInfoWindow_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getOverturnInfoWindow", "(Ljava/lang/String;)Lcom/amap/api/maps/model/BitmapDescriptor;");
				// Same pattern as the other string-keyed lookups: create a temporary Java string,
				// call Java, wrap the result, then delete the string.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __ret = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BitmapDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getOverturnInfoWindow_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static Delegate? cb_getOverturnInfoWindowClick_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetGetOverturnInfoWindowClick_Ljava_lang_String_Handler ()
			{
				if (cb_getOverturnInfoWindowClick_Ljava_lang_String_ == null)
					cb_getOverturnInfoWindowClick_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetOverturnInfoWindowClick_Ljava_lang_String_);
				return cb_getOverturnInfoWindowClick_Ljava_lang_String_;
			}

			/// <summary>
			/// Forwards getOverturnInfoWindowClick to the managed listener.
			/// </summary>
			static IntPtr n_GetOverturnInfoWindowClick_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetOverturnInfoWindowClick (p0));
			}
#pragma warning restore 0169

			IntPtr id_getOverturnInfoWindowClick_Ljava_lang_String_;
			public unsafe global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetOverturnInfoWindowClick (string? p0)
			{
				// The method ID is resolved against the wrapped object's class on first use and
				// reused for later calls.
				if (id_getOverturnInfoWindowClick_Ljava_lang_String_ == IntPtr.Zero)
					id_getOverturnInfoWindowClick_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getOverturnInfoWindowClick", "(Ljava/lang/String;)Lcom/amap/api/maps/model/BitmapDescriptor;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __ret = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BitmapDescriptor> (JNIEnv.CallObjectMethod (Handle, id_getOverturnInfoWindowClick_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static Delegate? cb_onRedrawInfowindow;
#pragma warning disable 0169
			static Delegate GetOnRedrawInfowindowHandler ()
			{
				if (cb_onRedrawInfowindow == null)
					cb_onRedrawInfowindow = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRedrawInfowindow);
				return cb_onRedrawInfowindow;
			}

			/// <summary>
			/// Forwards the argument-free onRedrawInfowindow; on the implementor this raises
			/// RedrawInfowindow with empty event args.
			/// </summary>
			static void n_OnRedrawInfowindow (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnRedrawInfowindow ();
			}
#pragma warning restore 0169

			IntPtr id_onRedrawInfowindow;
			public void OnRedrawInfowindow ()
			{
				if (id_onRedrawInfowindow == IntPtr.Zero)
					id_onRedrawInfowindow = JNIEnv.GetMethodID (class_ref, "onRedrawInfowindow", "()V");
				// Uses the CallVoidMethod overload that takes no argument array, since the Java
				// method has no parameters.
				JNIEnv.CallVoidMethod  (Handle, id_onRedrawInfowindow);
			}

			static Delegate? cb_onSetRunLowFrame_Z;
#pragma warning disable 0169
			static Delegate GetOnSetRunLowFrame_ZHandler ()
			{
				if (cb_onSetRunLowFrame_Z == null)
					cb_onSetRunLowFrame_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnSetRunLowFrame_Z);
				return cb_onSetRunLowFrame_Z;
			}

			/// <summary>
			/// Passes Java's boolean through to the listener; on the implementor this becomes
			/// SetRunLowFrameEventArgs.
			/// </summary>
			static void n_OnSetRunLowFrame_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer.INativeFunCallListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSetRunLowFrame (p0);
			}
#pragma warning restore 0169

			IntPtr id_onSetRunLowFrame_Z;
			public unsafe void OnSetRunLowFrame (bool p0)
			{
				if (id_onSetRunLowFrame_Z == IntPtr.Zero)
					id_onSetRunLowFrame_Z = JNIEnv.GetMethodID (class_ref, "onSetRunLowFrame", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The boolean is packed into a single JValue for the "(Z)V" signature.
				JNIEnv.CallVoidMethod (Handle, id_onSetRunLowFrame_Z, __args);
			}

		}

		/// <summary>
		/// The third value names the invoker type the runtime uses to wrap Java objects that
		/// implement this interface but have no managed peer.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/renlera/base/amap/mapcore/AMapNativeGlOverlayLayer$NativeFunCallListener", "", "Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker")]
		public interface INativeFunCallListener : IJavaObject {
			/// <summary>
			/// Each Register string pairs a Java method and signature with a connector, given as
			/// method name, declaring type and assembly. That connector is how Java calls reach a
			/// managed implementation of the interface.
			/// </summary>
			[global::Android.Runtime.Register ("getAMapResource", "(Lcom/renlera/base/ae/gmap/AMapAppRequestParam;)V", "GetGetAMapResource_Lcom_renlera_base_ae_gmap_AMapAppRequestParam_Handler:Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker, AndroidMapBinding")]
			void GetAMapResource (global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam p0);

			[global::Android.Runtime.Register ("getBuildInImageData", "(I)Lcom/amap/api/maps/model/BitmapDescriptor;", "GetGetBuildInImageData_IHandler:Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker, AndroidMapBinding")]
			global::Com.Amap.Api.Maps.Model.BitmapDescriptor GetBuildInImageData (int p0);

			[global::Android.Runtime.Register ("getCustomImageData", "(Lcom/amap/api/maps/model/ImageOptions;)Lcom/amap/api/maps/model/BitmapDescriptor;", "GetGetCustomImageData_Lcom_amap_api_maps_model_ImageOptions_Handler:Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker, AndroidMapBinding")]
			global::Com.Amap.Api.Maps.Model.BitmapDescriptor GetCustomImageData (global::Com.Amap.Api.Maps.Model.ImageOptions p0);

			[global::Android.Runtime.Register ("getInfoContents", "(Ljava/lang/String;)Lcom/amap/api/maps/model/BitmapDescriptor;", "GetGetInfoContents_Ljava_lang_String_Handler:Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker, AndroidMapBinding")]
			global::Com.Amap.Api.Maps.Model.BitmapDescriptor GetInfoContents (string? p0);

			[global::Android.Runtime.Register ("getInfoWindow", "(Ljava/lang/String;)Lcom/amap/api/maps/model/BitmapDescriptor;", "GetGetInfoWindow_Ljava_lang_String_Handler:Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker, AndroidMapBinding")]
			global::Com.Amap.Api.Maps.Model.BitmapDescriptor GetInfoWindow (string? p0);

			[global::Android.Runtime.Register ("getInfoWindowClick", "(Ljava/lang/String;)Lcom/amap/api/maps/model/BitmapDescriptor;", "GetGetInfoWindowClick_Ljava_lang_String_Handler:Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker, AndroidMapBinding")]
			global::Com.Amap.Api.Maps.Model.BitmapDescriptor GetInfoWindowClick (string? p0);

			[global::Android.Runtime.Register ("getInfoWindowUpdateOffsetTime", "(Ljava/lang/String;)J", "GetGetInfoWindowUpdateOffsetTime_Ljava_lang_String_Handler:Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker, AndroidMapBinding")]
			long GetInfoWindowUpdateOffsetTime (string? p0);

			[global::Android.Runtime.Register ("getOverturnInfoWindow", "(Ljava/lang/String;)Lcom/amap/api/maps/model/BitmapDescriptor;", "GetGetOverturnInfoWindow_Ljava_lang_String_Handler:Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker, AndroidMapBinding")]
			global::Com.Amap.Api.Maps.Model.BitmapDescriptor GetOverturnInfoWindow (string? p0);

			[global::Android.Runtime.Register ("getOverturnInfoWindowClick", "(Ljava/lang/String;)Lcom/amap/api/maps/model/BitmapDescriptor;", "GetGetOverturnInfoWindowClick_Ljava_lang_String_Handler:Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker, AndroidMapBinding")]
			global::Com.Amap.Api.Maps.Model.BitmapDescriptor GetOverturnInfoWindowClick (string? p0);

			[global::Android.Runtime.Register ("onRedrawInfowindow", "()V", "GetOnRedrawInfowindowHandler:Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker, AndroidMapBinding")]
			void OnRedrawInfowindow ();

			[global::Android.Runtime.Register ("onSetRunLowFrame", "(Z)V", "GetOnSetRunLowFrame_ZHandler:Com.Renlera.Base.Amap.Mapcore.AMapNativeGlOverlayLayer/INativeFunCallListenerInvoker, AndroidMapBinding")]
			void OnSetRunLowFrame (bool p0);
		}

		/// <summary>
		/// A Java-visible class that implements the listener by forwarding each call to the
		/// delegate fields below. Its Java class name is registered under the mono/ path.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/renlera/base/amap/mapcore/AMapNativeGlOverlayLayer_NativeFunCallListenerImplementor")]
		internal sealed class INativeFunCallListenerImplementor : global::Java.Lang.Object, INativeFunCallListener {

			/// <summary>
			/// The object reported as sender when events are raised. The layer factory and the
			/// delegate-property setters pass the layer itself.
			/// </summary>
			object sender;

			/// <summary>
			/// The base call creates the Java instance before this body runs. FinishCreateInstance
			/// then completes it using the handle this object now holds.
			/// </summary>
			public INativeFunCallListenerImplementor (object sender) : 
					base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/renlera/base/amap/mapcore/AMapNativeGlOverlayLayer_NativeFunCallListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				try {
					this.sender = sender;
				} catch {
				}
			}

			/// <summary>
			/// Combined by the GetAMapResource event's add and remove through EventHelper.
			/// </summary>
			public EventHandler<GetAMapResourceEventArgs>? GetAMapResourceHandler;
			public void GetAMapResource (global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam p0)
			{
				// The handler is copied into a local first, so a concurrent remove between the
				// null check and the call cannot produce a null invocation.
				var __h = GetAMapResourceHandler;
				if (__h != null)
					__h (sender, new GetAMapResourceEventArgs (p0));
			}

			public NativeFunCallGetBuildInImageDataHandler? GetBuildInImageDataHandler;
			/// <summary>
			/// Returns null to Java when no delegate is set. Otherwise it returns whatever the
			/// single stored delegate produces for p0.
			/// </summary>
			public global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetBuildInImageData (int p0)
			{
				var __h = GetBuildInImageDataHandler;
				return __h != null ? __h (p0) : null;
			}

			public NativeFunCallGetCustomImageDataHandler? GetCustomImageDataHandler;
			/// <summary>
			/// Passes the possibly null ImageOptions straight to the delegate, so the delegate must
			/// handle null itself.
			/// </summary>
			public global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetCustomImageData (global::Com.Amap.Api.Maps.Model.ImageOptions? p0)
			{
				var __h = GetCustomImageDataHandler;
				return __h != null ? __h (p0) : null;
			}

			public NativeFunCallGetInfoContentsHandler? GetInfoContentsHandler;
			/// <summary>
			/// Returns null to Java when no delegate is assigned.
			/// </summary>
			public global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetInfoContents (string? p0)
			{
				var __h = GetInfoContentsHandler;
				return __h != null ? __h (p0) : null;
			}

			public NativeFunCallGetInfoWindowHandler? GetInfoWindowHandler;
			/// <summary>
			/// Uses the same local-copy pattern as the other forwarding methods, then returns the
			/// delegate result or null.
			/// </summary>
			public global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetInfoWindow (string? p0)
			{
				var __h = GetInfoWindowHandler;
				return __h != null ? __h (p0) : null;
			}

			public NativeFunCallGetInfoWindowClickHandler? GetInfoWindowClickHandler;
			/// <summary>
			/// Forwards the string to the click delegate if one is set, and returns null otherwise.
			/// </summary>
			public global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetInfoWindowClick (string? p0)
			{
				var __h = GetInfoWindowClickHandler;
				return __h != null ? __h (p0) : null;
			}

			public NativeFunCallGetInfoWindowUpdateOffsetTimeHandler? GetInfoWindowUpdateOffsetTimeHandler;
			/// <summary>
			/// With no delegate set, Java receives 0. For example, any string p0 yields 0 until a
			/// delegate is assigned.
			/// </summary>
			public long GetInfoWindowUpdateOffsetTime (string? p0)
			{
				var __h = GetInfoWindowUpdateOffsetTimeHandler;
				return __h != null ? __h (p0) : default (long);
			}

			public NativeFunCallGetOverturnInfoWindowHandler? GetOverturnInfoWindowHandler;
			/// <summary>
			/// Returns the delegate's BitmapDescriptor, or null when none is set.
			/// </summary>
			public global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetOverturnInfoWindow (string? p0)
			{
				var __h = GetOverturnInfoWindowHandler;
				return __h != null ? __h (p0) : null;
			}

			public NativeFunCallGetOverturnInfoWindowClickHandler? GetOverturnInfoWindowClickHandler;
			/// <summary>
			/// Forwards the string to the click delegate for the overturned window, or returns
			/// null.
			/// </summary>
			public global::Com.Amap.Api.Maps.Model.BitmapDescriptor? GetOverturnInfoWindowClick (string? p0)
			{
				var __h = GetOverturnInfoWindowClickHandler;
				return __h != null ? __h (p0) : null;
			}

			public EventHandler? OnRedrawInfowindowHandler;
			/// <summary>
			/// Raises the non-generic event with EventArgs.Empty, since the Java callback carries
			/// no data.
			/// </summary>
			public void OnRedrawInfowindow ()
			{
				var __h = OnRedrawInfowindowHandler;
				if (__h != null)
					__h (sender, EventArgs.Empty);
			}

			public EventHandler<SetRunLowFrameEventArgs>? OnSetRunLowFrameHandler;
			/// <summary>
			/// Wraps the Java boolean in new event args for each call, then raises the event with
			/// the stored sender.
			/// </summary>
			public void OnSetRunLowFrame (bool p0)
			{
				var __h = OnSetRunLowFrameHandler;
				if (__h != null)
					__h (sender, new SetRunLowFrameEventArgs (p0));
			}

			/// <summary>
			/// True only when all eleven handler fields are null: the three events and the eight
			/// delegate properties. EventHelper uses it to decide when to pass null to
			/// SetNativeFunCallListener.
			/// </summary>
			internal static bool __IsEmpty (INativeFunCallListenerImplementor value)
			{
				return value.GetAMapResourceHandler == null && value.GetBuildInImageDataHandler == null && value.GetCustomImageDataHandler == null && value.GetInfoContentsHandler == null && value.GetInfoWindowHandler == null && value.GetInfoWindowClickHandler == null && value.GetInfoWindowUpdateOffsetTimeHandler == null && value.GetOverturnInfoWindowHandler == null && value.GetOverturnInfoWindowClickHandler == null && value.OnRedrawInfowindowHandler == null && value.OnSetRunLowFrameHandler == null;
			}
		}

		/// <summary>
		/// Carries the AMapAppRequestParam that Java passed to getAMapResource. The value is fixed
		/// at construction and exposed through the read-only P0.
		/// </summary>
		public class GetAMapResourceEventArgs : global::System.EventArgs {

			public GetAMapResourceEventArgs (global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam p0)
			{
				this.p0 = p0;
			}

			global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam p0 = default!;

			public global::Com.Renlera.Base.AE.Gmap.AMapAppRequestParam P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the boolean from onSetRunLowFrame. The value is set once in the constructor and
		/// read through P0.
		/// </summary>
		public class SetRunLowFrameEventArgs : global::System.EventArgs {

			public SetRunLowFrameEventArgs (bool p0)
			{
				this.p0 = p0;
			}

			bool p0;

			public bool P0 {
				get { return p0; }
			}
		}
	}
}
