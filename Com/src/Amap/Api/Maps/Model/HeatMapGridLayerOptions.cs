/*
 * Wraps the Java options object for a heat-map grid layer, the value that HeatMapGridLayer.Options
 * reads and writes. Its chainable setter methods each call a Java setter and return the options
 * object that Java hands back. Read-only properties read the current data list, visibility, zoom
 * limits, type code and z-index. Every member forwards through the shared _members table by Java
 * method name and signature, and each has a static n_ callback with a cached delegate so Java can
 * reach a managed override. The public constructor creates a fresh Java instance, while the
 * protected one wraps an existing handle.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Java.Interop;
using Java.Lang;
using Com.Amap.Api.Maps.Model;

namespace Com.Amap.Api.Maps.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']"
	[global::Android.Runtime.Register ("com/amap/api/maps/model/HeatMapGridLayerOptions", DoNotGenerateAcw=true)]
	public partial class HeatMapGridLayerOptions : global::Com.Amap.Api.Maps.Model.BaseOptions {

		/// <summary>
		/// Returns the JNI class handle that _members resolved for this Java class; the new
		/// modifier hides the value inherited from BaseOptions.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's member table, so calls made through the base class resolve
		/// against this Java class.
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
		/// JNI reference.
		/// </summary>
		protected HeatMapGridLayerOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='&lt;init&gt;' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HeatMapGridLayerOptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java object is already attached to this wrapper, so a
			// second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance and FinishCreateInstance together create and initialize the
				// Java object with the no-argument signature. GetType() is passed so that a
				// managed subclass gets its own Java class. SetHandle sits between the two steps
				// so that this wrapper already holds the new reference when the finish step runs.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for getData, built on the first request and reused afterwards.
		/// </summary>
		static Delegate? cb_getData;
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Converts the managed Data list into a Java List local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Amap.Api.Maps.Model.ColorLatLng>.ToLocalJniHandle (__this.Data);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='getData' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.ColorLatLng> Data {
			[Register ("getData", "()Ljava/util/List;", "GetGetDataHandler")]
			get {
				const string __id = "getData.()Ljava/util/List;";
				// Wraps the returned Java list as a managed IList of ColorLatLng, taking over the
				// local reference; reads and writes on the wrapper go to the Java list.
				return global::Android.Runtime.JavaList<global::Com.Amap.Api.Maps.Model.ColorLatLng>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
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
		/// Returns the managed IsVisible flag to a Java caller.
		/// </summary>
		static bool n_IsVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsVisible;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='isVisible' and count(parameter)=0]"
		public virtual unsafe bool IsVisible {
			[Register ("isVisible", "()Z", "GetIsVisibleHandler")]
			get {
				const string __id = "isVisible.()Z";
				// Reads visibility only; on this class visibility is set through the Visible(bool)
				// method, which returns the options object rather than being a property setter.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for getMaxZoom, built once on first request.
		/// </summary>
		static Delegate? cb_getMaxZoom;
		static Delegate GetGetMaxZoomHandler ()
		{
			if (cb_getMaxZoom == null)
				cb_getMaxZoom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetMaxZoom);
			return cb_getMaxZoom;
		}

		/// <summary>
		/// Returns the managed MaxZoom float to a Java caller.
		/// </summary>
		static float n_GetMaxZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxZoom;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='getMaxZoom' and count(parameter)=0]"
		public virtual unsafe float MaxZoom {
			[Register ("getMaxZoom", "()F", "GetGetMaxZoomHandler")]
			get {
				const string __id = "getMaxZoom.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for getMinZoom, built once on first request.
		/// </summary>
		static Delegate? cb_getMinZoom;
		static Delegate GetGetMinZoomHandler ()
		{
			if (cb_getMinZoom == null)
				cb_getMinZoom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetMinZoom);
			return cb_getMinZoom;
		}

		/// <summary>
		/// Returns the managed MinZoom float to a Java caller.
		/// </summary>
		static float n_GetMinZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MinZoom;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='getMinZoom' and count(parameter)=0]"
		public virtual unsafe float MinZoom {
			[Register ("getMinZoom", "()F", "GetGetMinZoomHandler")]
			get {
				const string __id = "getMinZoom.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/field[@name='TYPE_GRID']"
		[Register ("TYPE_GRID")]
		public const int TypeGrid = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/field[@name='TYPE_HEXAGON']"
		[Register ("TYPE_HEXAGON")]
		public const int TypeHexagon = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/field[@name='TYPE_NORMAL']"
		[Register ("TYPE_NORMAL")]
		public const int TypeNormal = (int) 0;

		/// <summary>
		/// Cached callback delegate for getType, built once on first request.
		/// </summary>
		static Delegate? cb_getType;
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Returns the managed Type code to a Java caller.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Type;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='getType' and count(parameter)=0]"
		public virtual unsafe int Type {
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()I";
				// Returns the raw Java int; the class declares TypeNormal 0, TypeGrid 1 and
				// TypeHexagon 2 as named values, and no mapping to those names is made here.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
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
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ZIndex;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='getZIndex' and count(parameter)=0]"
		public virtual unsafe float ZIndex {
			[Register ("getZIndex", "()F", "GetGetZIndexHandler")]
			get {
				const string __id = "getZIndex.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for the data(List) setter, built once on first request.
		/// </summary>
		static Delegate? cb_data_Ljava_util_List_;
		static Delegate GetInvokeData_Ljava_util_List_Handler ()
		{
			if (cb_data_Ljava_util_List_ == null)
				cb_data_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InvokeData_Ljava_util_List_);
			return cb_data_Ljava_util_List_;
		}

		/// <summary>
		/// Java-side entry for a managed override of data: wraps the incoming Java list without
		/// taking ownership, calls InvokeData, and hands the resulting options back as a local
		/// reference.
		/// </summary>
		static IntPtr n_InvokeData_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.ColorLatLng>? p0 = global::Android.Runtime.JavaList<global::Com.Amap.Api.Maps.Model.ColorLatLng>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.InvokeData (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='data' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("data", "(Ljava/util/List;)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;", "GetInvokeData_Ljava_util_List_Handler")]
		public virtual unsafe global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions InvokeData (global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.ColorLatLng> p0)
		{
			// Converts the managed list to a Java List local reference before the try block, so
			// the finally block always has a reference to delete.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Amap.Api.Maps.Model.ColorLatLng>.ToLocalJniHandle (p0);
			try {
				const string __id = "data.(Ljava/util/List;)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The chain can continue on the returned value: new
				// HeatMapGridLayerOptions().InvokeData(points).InvokeType(TypeHexagon).InvokeMaxZoom(18f)
				// calls data, type(2) and maxZoom(18.0) in that order, each on the object the
				// previous Java call returned.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned options object, taking over its local reference; the ! marks
				// the result as non-null for the compiler only and does not check it at run time.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deletes the argument's local reference whether or not the Java call throws, so
				// repeated calls do not build up local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p0 reachable until the Java call and cleanup have finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for maxZoom(float), built once on first request.
		/// </summary>
		static Delegate? cb_maxZoom_F;
		static Delegate GetInvokeMaxZoom_FHandler ()
		{
			if (cb_maxZoom_F == null)
				cb_maxZoom_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_InvokeMaxZoom_F);
			return cb_maxZoom_F;
		}

		/// <summary>
		/// Java-side entry for a managed override of maxZoom: forwards the float and returns the
		/// resulting options as a local reference.
		/// </summary>
		static IntPtr n_InvokeMaxZoom_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.InvokeMaxZoom (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='maxZoom' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("maxZoom", "(F)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;", "GetInvokeMaxZoom_FHandler")]
		public virtual unsafe global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions InvokeMaxZoom (float p0)
		{
			const string __id = "maxZoom.(F)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The float reaches Java unchanged, and no range check or comparison with MinZoom is
			// made on the managed side.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached callback delegate for minZoom(float), built once on first request.
		/// </summary>
		static Delegate? cb_minZoom_F;
		static Delegate GetInvokeMinZoom_FHandler ()
		{
			if (cb_minZoom_F == null)
				cb_minZoom_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_InvokeMinZoom_F);
			return cb_minZoom_F;
		}

		/// <summary>
		/// Java-side entry for a managed override of minZoom: forwards the float and returns the
		/// resulting options as a local reference.
		/// </summary>
		static IntPtr n_InvokeMinZoom_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.InvokeMinZoom (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='minZoom' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("minZoom", "(F)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;", "GetInvokeMinZoom_FHandler")]
		public virtual unsafe global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions InvokeMinZoom (float p0)
		{
			const string __id = "minZoom.(F)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Like InvokeMaxZoom, this passes the float straight through, so any ordering between
			// the two zoom limits is left to Java.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached callback delegate for type(int), built once on first request.
		/// </summary>
		static Delegate? cb_type_I;
		static Delegate GetInvokeType_IHandler ()
		{
			if (cb_type_I == null)
				cb_type_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_InvokeType_I);
			return cb_type_I;
		}

		/// <summary>
		/// Java-side entry for a managed override of type: forwards the int and returns the
		/// resulting options as a local reference.
		/// </summary>
		static IntPtr n_InvokeType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.InvokeType (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='type' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("type", "(I)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;", "GetInvokeType_IHandler")]
		public virtual unsafe global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions InvokeType (int p0)
		{
			const string __id = "type.(I)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is sent as given; passing TypeGrid sends 1, and values outside the three
			// declared constants are not rejected here.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached callback delegate for visible(boolean), built once on first request.
		/// </summary>
		static Delegate? cb_visible_Z;
		static Delegate GetVisible_ZHandler ()
		{
			if (cb_visible_Z == null)
				cb_visible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_Visible_Z);
			return cb_visible_Z;
		}

		/// <summary>
		/// Java-side entry for a managed override of visible: forwards the flag and returns the
		/// resulting options as a local reference.
		/// </summary>
		static IntPtr n_Visible_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Visible (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='visible' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("visible", "(Z)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;", "GetVisible_ZHandler")]
		public virtual unsafe global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions Visible (bool p0)
		{
			// Sets visibility on the Java options and returns the options object, so the call can
			// be chained; the current value is read back through IsVisible.
			const string __id = "visible.(Z)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached callback delegate for zIndex(float), built once on first request.
		/// </summary>
		static Delegate? cb_zIndex_F;
		static Delegate GetInvokeZIndex_FHandler ()
		{
			if (cb_zIndex_F == null)
				cb_zIndex_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_InvokeZIndex_F);
			return cb_zIndex_F;
		}

		/// <summary>
		/// Java-side entry for a managed override of zIndex: forwards the float and returns the
		/// resulting options as a local reference.
		/// </summary>
		static IntPtr n_InvokeZIndex_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.InvokeZIndex (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='HeatMapGridLayerOptions']/method[@name='zIndex' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("zIndex", "(F)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;", "GetInvokeZIndex_FHandler")]
		public virtual unsafe global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions InvokeZIndex (float p0)
		{
			const string __id = "zIndex.(F)Lcom/amap/api/maps/model/HeatMapGridLayerOptions;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The float is sent unchanged, and the value that Java now holds can be read back
			// through the ZIndex property.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.HeatMapGridLayerOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Binds this type to its Java class path; each class_ref, threshold value, constructor
		/// step and Invoke call in this class reads from this one static table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/maps/model/HeatMapGridLayerOptions", typeof (HeatMapGridLayerOptions));
	}
}
