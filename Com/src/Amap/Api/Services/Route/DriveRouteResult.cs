/*
 * Wraps a Java driving route result for .NET so managed code can read and set its query, its list
 * of driving paths and its taxi cost, and so Java can call managed overrides of those accessors.
 * Each managed property call goes through the static _members table, which sends it to the Java
 * getter or setter named in its signature string. In the other direction, Java reaches a managed
 * override through the handler getter named in a Register attribute. That getter hands back a
 * cached delegate to a static n_ method, which finds the managed peer and uses its property. A
 * peer must hold a Java handle before any property is used: the public constructors create that
 * object, and the protected one adopts a reference that already exists.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Services.Route {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResult']"
	[global::Android.Runtime.Register ("com/amap/api/services/route/DriveRouteResult", DoNotGenerateAcw=true)]
	public partial class DriveRouteResult : global::Com.Amap.Api.Services.Route.RouteResult, global::Android.OS.IParcelable {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResult']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator? Creator {
			// Reads the static Java CREATOR field on every access instead of caching it;
			// TransferLocalRef lets the returned wrapper take ownership of the local reference
			// that the field read produced.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResult']/constructor[@name='DriveRouteResult' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DriveRouteResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this peer is already bound to a Java object, as when the
			// runtime wraps one that Java created, so creating a second Java object here is
			// skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;


			// Passing the runtime type from GetType rather than DriveRouteResult itself lets a
			// managed subclass get a Java object for its own class; SetHandle binds the handle
			// before FinishCreateInstance runs the "()V" constructor, which receives this.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResult']/constructor[@name='DriveRouteResult' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		public unsafe DriveRouteResult (global::Android.OS.Parcel? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// A single stack slot carries the parcel argument; a null parcel reaches Java as a
				// null reference (IntPtr.Zero).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __id = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", ((object) this).GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Keeps p0 reachable until Java has finished with its handle, so the collector
				// cannot finalize the wrapper and free that reference during the call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate for Java calls to getDriveQuery; it is built on the first request
		/// and reused afterwards.
		/// </summary>
		static Delegate? cb_getDriveQuery;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the getter's Register attribute; the runtime asks for it when
		/// a managed subclass overrides DriveQuery, so Java calls land in that override.
		/// </summary>
		static Delegate GetGetDriveQueryHandler ()
		{
			if (cb_getDriveQuery == null)
				cb_getDriveQuery = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDriveQuery);
			return cb_getDriveQuery;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer without taking ownership of the caller's
		/// reference, reads the virtual DriveQuery so any override runs, and returns a new local
		/// reference, or zero for null.
		/// </summary>
		static IntPtr n_GetDriveQuery (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DriveRouteResult __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DriveQuery);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily built and cached like cb_getDriveQuery, here for Java calls to setDriveQuery.
		/// </summary>
		static Delegate? cb_setDriveQuery_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_;
#pragma warning disable 0169
		static Delegate GetSetDriveQuery_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_Handler ()
		{
			if (cb_setDriveQuery_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_ == null)
				cb_setDriveQuery_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDriveQuery_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_);
			return cb_setDriveQuery_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_;
		}

		/// <summary>
		/// Wraps the incoming query without owning its reference (a zero handle gives null) and
		/// assigns it through the managed property, so an overriding setter sees the value.
		/// </summary>
		static void n_SetDriveQuery_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.DriveRouteResult __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.RouteSearch.DriveRouteQuery? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearch.DriveRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DriveQuery = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResult']/method[@name='getDriveQuery' and count(parameter)=0]"
		public unsafe virtual global::Com.Amap.Api.Services.Route.RouteSearch.DriveRouteQuery? DriveQuery {
			[Register ("getDriveQuery", "()Lcom/amap/api/services/route/RouteSearch$DriveRouteQuery;", "GetGetDriveQueryHandler")]
			get {
				const string __id = "getDriveQuery.()Lcom/amap/api/services/route/RouteSearch$DriveRouteQuery;";
				// InvokeVirtualObjectMethod calls getDriveQuery virtually for an exact
				// DriveRouteResult and nonvirtually for a managed subclass, so an override that
				// calls base does not loop back into itself; TransferLocalRef hands the result
				// reference to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearch.DriveRouteQuery> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDriveQuery", "(Lcom/amap/api/services/route/RouteSearch$DriveRouteQuery;)V", "GetSetDriveQuery_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_Handler")]
			set {
				const string __id = "setDriveQuery.(Lcom/amap/api/services/route/RouteSearch$DriveRouteQuery;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null query is sent to Java as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only value's handle was passed, so value is kept alive until setDriveQuery
					// returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getPaths, built on first use like the other callbacks.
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
		/// Turns the managed path list into a local reference to a Java List for the caller; a null
		/// list gives a zero handle.
		/// </summary>
		static IntPtr n_GetPaths (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DriveRouteResult __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<Com.Amap.Api.Services.Route.DrivePath>.ToLocalJniHandle (__this.Paths);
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
			global::Com.Amap.Api.Services.Route.DriveRouteResult __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java list is wrapped as IList<DrivePath> without taking the caller's reference,
			// then stored through the virtual Paths setter.
			global::System.Collections.Generic.IList<Com.Amap.Api.Services.Route.DrivePath>? p0 = JavaList<Com.Amap.Api.Services.Route.DrivePath>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Paths = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResult']/method[@name='getPaths' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Route.DrivePath>? Paths {
			[Register ("getPaths", "()Ljava/util/List;", "GetGetPathsHandler")]
			get {
				const string __id = "getPaths.()Ljava/util/List;";
				// The Java List returned by getPaths comes back as an IList<DrivePath> over it;
				// the wrapper owns the local reference, and a null Java list yields null.
				return global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.DrivePath>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPaths", "(Ljava/util/List;)V", "GetSetPaths_Ljava_util_List_Handler")]
			set {
				const string __id = "setPaths.(Ljava/util/List;)V";
				// ToLocalJniHandle yields a local reference to a Java List for value, or zero for
				// null; that reference belongs to this setter and must be released.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.DrivePath>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local reference made above even if the call throws; without it
					// each set would keep one alive until the native frame returns, and the JNI
					// local reference table can fill.
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getTaxiCost.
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
		/// Hands the managed TaxiCost straight back as a Java float; a primitive needs no reference
		/// handling.
		/// </summary>
		static float n_GetTaxiCost (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DriveRouteResult __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
		/// Stores the float from Java through the virtual TaxiCost setter so any override runs.
		/// </summary>
		static void n_SetTaxiCost_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Amap.Api.Services.Route.DriveRouteResult __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TaxiCost = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DriveRouteResult']/method[@name='getTaxiCost' and count(parameter)=0]"
		public unsafe virtual float TaxiCost {
			[Register ("getTaxiCost", "()F", "GetGetTaxiCostHandler")]
			get {
				const string __id = "getTaxiCost.()F";
				// The Java getter returns a float ("()F"), read with InvokeVirtualSingleMethod;
				// the setter below has no try/finally because a float carries no handle to keep
				// alive or release.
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
		/// Binds the Java class name to this managed type; every field read, constructor and method
		/// call in the class resolves its JNI member IDs through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/DriveRouteResult", typeof (DriveRouteResult));

		/// <summary>
		/// Handle of this Java class; new hides the parent's member of the same name, so code in
		/// this class gets DriveRouteResult and not RouteResult.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this class's table so the base runtime code resolves members against
			// DriveRouteResult rather than the parent.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Gives the base runtime code the Java class handle held by _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Gives the base runtime code the managed type registered in _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes ownership
		/// of javaReference, and no Java constructor runs.
		/// </summary>
		protected DriveRouteResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{

		}

	}
}
