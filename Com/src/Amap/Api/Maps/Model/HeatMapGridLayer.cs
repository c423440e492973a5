/*
 * Exposes a Java heat-map grid layer object to C# by forwarding each property and method to the
 * Java instance through JNI. Each managed member calls a Java method by its name-and-signature
 * string through the shared _members table. A matching static n_ callback plus a lazily built
 * delegate lets Java reach a managed override of the same member in a subclass. Options, Visible
 * and ZIndex pair a Java getter with a Java setter, Id is read-only, and Destroy takes no
 * arguments. Instances are only built around existing Java handles through the protected
 * constructor.
 */
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Java.Interop;
using Java.Lang;
using Com.Amap.Api.Maps.Model;

namespace Com.Amap.Api.Maps.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayer']"
	[global::Android.Runtime.Register ("com/amap/api/maps/model/HeatMapGridLayer", DoNotGenerateAcw=true)]
	public partial class HeatMapGridLayer : global::Com.Amap.Api.Maps.Model.BaseOverlay {

		/// <summary>
		/// Returns the JNI class handle that _members resolved for this Java class; the new
		/// modifier hides the base class's value, so lookups made through this type target this
		/// class rather than BaseOverlay.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's member table, so calls made through the base class resolve
		/// Java methods against this type's Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime uses ThresholdClass and ThresholdType together to compare an instance's
		/// actual managed type against this binding type when it dispatches Java calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the given
		/// JNI reference or leaves the caller's reference untouched.
		/// </summary>
		protected HeatMapGridLayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate for getId, built on the first request to GetGetIdHandler and
		/// returned unchanged on each later request.
		/// </summary>
		static Delegate? cb_getId;
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Entry point Java uses when getId runs on an object whose managed type overrides Id: it
		/// finds the managed wrapper for the handle without taking ownership, reads Id, and returns
		/// it as a new Java string local reference.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayer __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Id);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayer']/method[@name='getId' and count(parameter)=0]"
		public virtual unsafe global::System.String? Id {
			// Links the Java method getId and its signature to GetGetIdHandler, which the runtime
			// asks for the callback when a managed subclass overrides this getter.
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				// The Java call yields a local reference; TransferLocalRef lets GetString release
				// it once the text is copied into a managed string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getOptions;
		static Delegate GetGetOptionsHandler ()
		{
			if (cb_getOptions == null)
				cb_getOptions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOptions);
			return cb_getOptions;
		}

		/// <summary>
		/// Reads the managed Options value and returns it to Java as a local JNI reference.
		/// </summary>
		static IntPtr n_GetOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayer __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Options);
		}

		static Delegate? cb_setOptions_Lcom_amap_api_maps_model_HeatMapGridLayerOptions_;
		static Delegate GetSetOptions_Lcom_amap_api_maps_model_HeatMapGridLayerOptions_Handler ()
		{
			if (cb_setOptions_Lcom_amap_api_maps_model_HeatMapGridLayerOptions_ == null)
				cb_setOptions_Lcom_amap_api_maps_model_HeatMapGridLayerOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOptions_Lcom_amap_api_maps_model_HeatMapGridLayerOptions_);
			return cb_setOptions_Lcom_amap_api_maps_model_HeatMapGridLayerOptions_;
		}

		/// <summary>
		/// Called from Java's setOptions: resolves both the target and the argument from their
		/// handles without taking ownership, then assigns through the managed setter.
		/// </summary>
		static void n_SetOptions_Lcom_amap_api_maps_model_HeatMapGridLayerOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayer __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Options = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayer']/method[@name='setOptions' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.HeatMapGridLayerOptions']]"
		public virtual unsafe global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions? Options {
			[Register ("getOptions", "()Lcom/amap/api/maps/model/HeatMapGridLayerOptions;", "GetGetOptionsHandler")]
			get {
				const string __id = "getOptions.()Lcom/amap/api/maps/model/HeatMapGridLayerOptions;";
				// Wraps the returned Java options object, taking over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setOptions", "(Lcom/amap/api/maps/model/HeatMapGridLayerOptions;)V", "GetSetOptions_Lcom_amap_api_maps_model_HeatMapGridLayerOptions_Handler")]
			set {
				const string __id = "setOptions.(Lcom/amap/api/maps/model/HeatMapGridLayerOptions;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call returns, so a collection during
					// the call cannot release the handle passed in __args.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for isVisible, built once on first request.
		/// </summary>
		static Delegate? cb_isVisible;
		static Delegate GetIsVisibleHandler ()
		{
			if (cb_isVisible == null)
				cb_isVisible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVisible);
			return cb_isVisible;
		}

		/// <summary>
		/// The Java boolean passes straight through to and from the managed Visible getter.
		/// </summary>
		static bool n_IsVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayer __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Visible;
		}

		static Delegate? cb_setVisible_Z;
		static Delegate GetSetVisible_ZHandler ()
		{
			if (cb_setVisible_Z == null)
				cb_setVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetVisible_Z);
			return cb_setVisible_Z;
		}

		/// <summary>
		/// Called from Java's setVisible on a managed subclass; forwards the flag to the managed
		/// setter.
		/// </summary>
		static void n_SetVisible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayer __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Visible = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayer']/method[@name='setVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool Visible {
			[Register ("isVisible", "()Z", "GetIsVisibleHandler")]
			get {
				const string __id = "isVisible.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setVisible", "(Z)V", "GetSetVisible_ZHandler")]
			set {
				const string __id = "setVisible.(Z)V";
				// One stack-allocated argument slot carries the boolean into the Java call; it
				// needs no cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for getZIndex, built once on first request.
		/// </summary>
		static Delegate? cb_getZIndex;
		static Delegate GetGetZIndexHandler ()
		{
			if (cb_getZIndex == null)
				cb_getZIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetZIndex);
			return cb_getZIndex;
		}

		/// <summary>
		/// Returns the managed ZIndex float to a Java caller.
		/// </summary>
		static float n_GetZIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayer __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ZIndex;
		}

		static Delegate? cb_setZIndex_F;
		static Delegate GetSetZIndex_FHandler ()
		{
			if (cb_setZIndex_F == null)
				cb_setZIndex_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetZIndex_F);
			return cb_setZIndex_F;
		}

		/// <summary>
		/// Called from Java's setZIndex on a managed subclass; forwards the float unchanged to the
		/// managed setter.
		/// </summary>
		static void n_SetZIndex_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayer __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ZIndex = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayer']/method[@name='setZIndex' and count(parameter)=1 and parameter[1][@type='float']]"
		public virtual unsafe float ZIndex {
			[Register ("getZIndex", "()F", "GetGetZIndexHandler")]
			get {
				const string __id = "getZIndex.()F";
				// Reads the Java float through a single-precision call that matches the ()F
				// signature.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[Register ("setZIndex", "(F)V", "GetSetZIndex_FHandler")]
			set {
				const string __id = "setZIndex.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached callback delegate for destroy, built once on first request.
		/// </summary>
		static Delegate? cb_destroy;
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Called from Java's destroy so that a managed override of Destroy runs.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayer __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Destroy ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayer']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// Forwards to Java destroy with no arguments; this wrapper keeps its handle
			// afterwards.
			const string __id = "destroy.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Binds this type to its Java class path; each class_ref, threshold value and Invoke call
		/// above reads from this one static table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/maps/model/HeatMapGridLayer", typeof (HeatMapGridLayer));
	}
}
