/*
 * Exposes the Java class for version-two driving route results to .NET, giving managed code a
 * RouteSearchV2 drive query, a list of DrivePathV2 paths and a float taxi cost. Managed reads and
 * writes pass through the static _members table, which calls the Java getter or setter named by
 * each signature string. Java calls travel the other way: the handler getter named in a Register
 * attribute supplies a cached delegate to a static n_ method, which looks up the managed peer and
 * uses its property, so managed overrides take effect. Every property needs a bound Java handle,
 * which the public constructors create and the protected constructor adopts.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Services.Route {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResultV2']"
	[global::Android.Runtime.Register ("com/amap/api/services/route/DriveRouteResultV2", DoNotGenerateAcw=true)]
	public partial class DriveRouteResultV2 : global::Com.Amap.Api.Services.Route.RouteResult, global::Android.OS.IParcelable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResultV2']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator? Creator {
			get {
				// Reads CREATOR from Java each time it is accessed; with TransferLocalRef the
				// wrapper owns the local reference returned by the field read.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResultV2']/constructor[@name='DriveRouteResultV2' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DriveRouteResultV2 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means this peer is bound, for instance when the runtime
			// activates it for a Java-created object, so no further Java object is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;


			// GetType supplies the runtime type, so a managed subclass gets a Java object of its
			// own class; SetHandle must bind the handle before FinishCreateInstance runs the "()V"
			// constructor with this as the target.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResultV2']/constructor[@name='DriveRouteResultV2' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		public unsafe DriveRouteResultV2 (global::Android.OS.Parcel? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One stack slot holds the parcel argument; null becomes a null Java reference
				// (IntPtr.Zero).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __id = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", ((object) this).GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Holds p0 reachable through the constructor call so its handle stays valid while
				// Java reads from it.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate for Java calls to getDriveQuery, created on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate? cb_getDriveQuery;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the DriveQuery getter's Register attribute, used by the runtime when
		/// a managed subclass overrides the getter.
		/// </summary>
		static Delegate GetGetDriveQueryHandler ()
		{
			if (cb_getDriveQuery == null)
				cb_getDriveQuery = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDriveQuery);
			return cb_getDriveQuery;
		}

		/// <summary>
		/// Called from Java: resolves the managed peer without owning the caller's reference, reads
		/// the virtual DriveQuery, and returns a new local reference, or zero when the query is
		/// null.
		/// </summary>
		static IntPtr n_GetDriveQuery (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DriveRouteResultV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResultV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DriveQuery);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily created delegate for Java calls to setDriveQuery, kept for reuse.
		/// </summary>
		static Delegate? cb_setDriveQuery_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
#pragma warning disable 0169
		static Delegate GetSetDriveQuery_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_Handler ()
		{
			if (cb_setDriveQuery_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ == null)
				cb_setDriveQuery_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDriveQuery_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_);
			return cb_setDriveQuery_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
		}

		/// <summary>
		/// Wraps the Java query without taking its reference (zero gives null) and assigns it
		/// through the managed setter so an override receives it.
		/// </summary>
		static void n_SetDriveQuery_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.DriveRouteResultV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResultV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DriveQuery = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResultV2']/method[@name='getDriveQuery' and count(parameter)=0]"
		public unsafe virtual global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery? DriveQuery {
			[Register ("getDriveQuery", "()Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;", "GetGetDriveQueryHandler")]
			get {
				const string __id = "getDriveQuery.()Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;";
				// For an exact DriveRouteResultV2 the call dispatches virtually, for a managed
				// subclass nonvirtually, so a subclass override calling base reaches the Java
				// method instead of itself; the result's local reference passes to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDriveQuery", "(Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;)V", "GetSetDriveQuery_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_Handler")]
			set {
				const string __id = "setDriveQuery.(Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a null Java reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Prevents value from being collected before setDriveQuery returns, since only
					// its raw handle went to Java.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getPaths, created on first request.
		/// </summary>
		static Delegate? cb_getPaths;
#pragma warning disable 0169
		static Delegate GetGetPathsHandler ()
		{
			if (cb_getPaths == null)
				cb_getPaths = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPaths);
			return cb_getPaths;
		}

		/// <summary>
		/// Converts the managed list of DrivePathV2 to a Java List local reference for the caller;
		/// null becomes a zero handle.
		/// </summary>
		static IntPtr n_GetPaths (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DriveRouteResultV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResultV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<Com.Amap.Api.Services.Route.DrivePathV2>.ToLocalJniHandle (__this.Paths);
		}
#pragma warning restore 0169

		static Delegate? cb_setPaths_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetPaths_Ljava_util_List_Handler ()
		{
			if (cb_setPaths_Ljava_util_List_ == null)
				cb_setPaths_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPaths_Ljava_util_List_);
			return cb_setPaths_Ljava_util_List_;
		}

		static void n_SetPaths_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.DriveRouteResultV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResultV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list as IList<DrivePathV2> without taking the caller's reference,
			// then stores it through the virtual Paths setter.
			global::System.Collections.Generic.IList<Com.Amap.Api.Services.Route.DrivePathV2>? p0 = JavaList<Com.Amap.Api.Services.Route.DrivePathV2>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Paths = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResultV2']/method[@name='getPaths' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Route.DrivePathV2>? Paths {
			[Register ("getPaths", "()Ljava/util/List;", "GetGetPathsHandler")]
			get {
				const string __id = "getPaths.()Ljava/util/List;";
				// getPaths returns a Java List, presented as an IList<DrivePathV2> that owns the
				// local reference; a null Java list gives null.
				return global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.DrivePathV2>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPaths", "(Ljava/util/List;)V", "GetSetPaths_Ljava_util_List_Handler")]
			set {
				const string __id = "setPaths.(Ljava/util/List;)V";
				// Makes a local reference to a Java List for value, or zero for null; the setter
				// owns it and must release it afterwards.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.DrivePathV2>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the local reference whether or not the Java call throws, so
					// repeated sets do not pile up local references until the native frame ends.
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getTaxiCost, created on first request.
		/// </summary>
		static Delegate? cb_getTaxiCost;
#pragma warning disable 0169
		static Delegate GetGetTaxiCostHandler ()
		{
			if (cb_getTaxiCost == null)
				cb_getTaxiCost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetTaxiCost);
			return cb_getTaxiCost;
		}

		/// <summary>
		/// Returns the managed TaxiCost to Java as a plain float; no reference handling is needed.
		/// </summary>
		static float n_GetTaxiCost (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DriveRouteResultV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResultV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TaxiCost;
		}
#pragma warning restore 0169

		static Delegate? cb_setTaxiCost_F;
#pragma warning disable 0169
		static Delegate GetSetTaxiCost_FHandler ()
		{
			if (cb_setTaxiCost_F == null)
				cb_setTaxiCost_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetTaxiCost_F);
			return cb_setTaxiCost_F;
		}

		/// <summary>
		/// Writes the Java float through the virtual TaxiCost setter.
		/// </summary>
		static void n_SetTaxiCost_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Amap.Api.Services.Route.DriveRouteResultV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResultV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TaxiCost = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResultV2']/method[@name='getTaxiCost' and count(parameter)=0]"
		public unsafe virtual float TaxiCost {
			[Register ("getTaxiCost", "()F", "GetGetTaxiCostHandler")]
			get {
				const string __id = "getTaxiCost.()F";
				// getTaxiCost has signature "()F", so the result is read with
				// InvokeVirtualSingleMethod; the setter passes the float by value, with no handle
				// to keep alive or free.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[Register ("setTaxiCost", "(F)V", "GetSetTaxiCost_FHandler")]
			set {
				const string __id = "setTaxiCost.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Links the Java class name to DriveRouteResultV2; constructor, field and method lookups
		/// in this class all go through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/DriveRouteResultV2", typeof (DriveRouteResultV2));

		/// <summary>
		/// Handle of this Java class; new hides the inherited member so code here refers to
		/// DriveRouteResultV2 rather than RouteResult.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Supplies this class's table to the base runtime code so member lookups target
			// DriveRouteResultV2.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Java class handle taken from _members for the base runtime code.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed type taken from _members for the base runtime code.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java object; transfer decides whether this peer owns javaReference,
		/// and no Java constructor is called.
		/// </summary>
		protected DriveRouteResultV2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{

		}

	}
}
