/*
 * Exposes a Java route-search class to .NET. Each public method packs its one argument into a JNI
 * argument array, calls the Java method of the same name through the shared `_members` table, and
 * turns any returned Java object into a managed wrapper. In the other direction, the static `n_`
 * methods let Java calls reach managed overrides. They are reached through cached delegates that
 * the `Get…Handler` methods build; those methods are the ones named in the `Register` attributes.
 * The three events share one listener implementor, held through a weak reference. It is installed
 * with `SetRouteSearchListener` on the first subscription and cleared once `__IsEmpty` reports
 * that no handlers remain.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Services.Route {
	[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2", DoNotGenerateAcw=true)]
	public partial class RouteSearchV2 : global::Java.Lang.Object {
		/// <summary>
		/// Gives the JNI class handle of the Java type that `_members` describes, for code that
		/// needs the raw class reference rather than the member table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base `Java.Lang.Object` this type's member table, so that lookups for instance
		/// methods, fields and constructors resolve against this Java class and not a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this wrapper binds; the runtime compares it with the instance's
		/// actual class when routing calls made through a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of `ThresholdClass`; it is read from the same `_members` table
		/// so the two always describe the same binding.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists. `transfer` tells the
		/// base class whether this wrapper takes over, or only borrows, the incoming reference.
		/// </summary>
		protected RouteSearchV2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached marshalling delegate for Java calls to `calculateBusRoute`. It stays null until
		/// the handler below is first requested, then keeps that one delegate.
		/// </summary>
		static Delegate? cb_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute on `CalculateBusRoute`, so the runtime calls it when a
		/// managed subclass overrides that method and Java must be able to call the override.
		/// </summary>
		static Delegate GetCalculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_Handler ()
		{
			// Lazy creation: the wrapped delegate is built once and reused for every later
			// registration. `JNINativeWrapper.CreateDelegate` wraps the target so that exceptions
			// thrown in managed code are marshalled rather than escaping into native code.
			if (cb_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ == null)
				cb_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CalculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_);
			return cb_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_;
		}

		/// <summary>
		/// Entry point for Java calls to `calculateBusRoute`. `jnienv` is the calling thread's JNI
		/// environment, `native__this` the Java receiver and `native_p0` the query; the return
		/// value is a JNI reference to the result.
		/// </summary>
		static IntPtr n_CalculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// `DoNotTransfer` because the references JNI passes into a native call belong to the
			// calling frame; the wrapper must not release them.
			global::Com.Amap.Api.Services.Route.RouteSearchV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero `native_p0` gives a null `p0` despite the `!`, so the override receives null
			// when Java passes null.
			global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Calling the virtual method lets a managed override supply the result.
			// `ToLocalJniHandle` turns the returned wrapper into a new local reference for Java,
			// or zero if the result is null.
			return JNIEnv.ToLocalJniHandle (__this.CalculateBusRoute (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Same caching scheme as `cb_calculateBusRoute…`, but for the void-returning
		/// `calculateBusRouteAsyn`.
		/// </summary>
		static Delegate? cb_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_;
#pragma warning disable 0169
		/// <summary>
		/// The cast picks the void delegate shape because the Java method returns nothing; using
		/// the object-returning shape here would not match the registered signature.
		/// </summary>
		static Delegate GetCalculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_Handler ()
		{
			if (cb_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ == null)
				cb_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CalculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_);
			return cb_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_;
		}

		/// <summary>
		/// Returns nothing to Java, so no handle conversion follows the call.
		/// </summary>
		static void n_CalculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.RouteSearchV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.CalculateBusRouteAsyn (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to `calculateDriveRoute`. It is built on first request,
		/// the same way as the bus-route one.
		/// </summary>
		static Delegate? cb_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by the name given in the `Register` attribute on `CalculateDriveRoute`;
		/// renaming either side breaks the link.
		/// </summary>
		static Delegate GetCalculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_Handler ()
		{
			if (cb_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ == null)
				cb_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CalculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_);
			return cb_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
		}

		/// <summary>
		/// Same flow as the bus-route entry point, but with a `DriveRouteQuery` argument and a
		/// `DriveRouteResultV2` result.
		/// </summary>
		static IntPtr n_CalculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.RouteSearchV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The result, or zero for null, goes back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.CalculateDriveRoute (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to `calculateDriveRouteAsyn`.
		/// </summary>
		static Delegate? cb_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
#pragma warning disable 0169
		static Delegate GetCalculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_Handler ()
		{
			if (cb_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ == null)
				cb_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CalculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_);
			return cb_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
		}

		/// <summary>
		/// Wraps the receiver and query without taking ownership of either reference, then forwards
		/// to the possibly overridden managed method.
		/// </summary>
		static void n_CalculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.RouteSearchV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.CalculateDriveRouteAsyn (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to `calculateRideRoute`.
		/// </summary>
		static Delegate? cb_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute on `CalculateRideRoute`.
		/// </summary>
		static Delegate GetCalculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_Handler ()
		{
			if (cb_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ == null)
				cb_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CalculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_);
			return cb_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_;
		}

		/// <summary>
		/// Forwards a Java call to `calculateRideRoute` to the managed virtual method and returns
		/// its result as a local reference.
		/// </summary>
		static IntPtr n_CalculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.RouteSearchV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CalculateRideRoute (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to `calculateRideRouteAsyn`.
		/// </summary>
		static Delegate? cb_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_;
#pragma warning disable 0169
		static Delegate GetCalculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_Handler ()
		{
			if (cb_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ == null)
				cb_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CalculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_);
			return cb_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_;
		}

		/// <summary>
		/// Forwards to `CalculateRideRouteAsyn`; a null Java query arrives as a null `p0`.
		/// </summary>
		static void n_CalculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.RouteSearchV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.CalculateRideRouteAsyn (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to `calculateWalkRoute`.
		/// </summary>
		static Delegate? cb_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute on `CalculateWalkRoute`.
		/// </summary>
		static Delegate GetCalculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_Handler ()
		{
			if (cb_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ == null)
				cb_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CalculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_);
			return cb_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_;
		}

		/// <summary>
		/// Forwards a Java call to `calculateWalkRoute` to the managed virtual method and returns
		/// its result as a local reference.
		/// </summary>
		static IntPtr n_CalculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.RouteSearchV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CalculateWalkRoute (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to `calculateWalkRouteAsyn`.
		/// </summary>
		static Delegate? cb_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_;
#pragma warning disable 0169
		static Delegate GetCalculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_Handler ()
		{
			if (cb_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ == null)
				cb_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CalculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_);
			return cb_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_;
		}

		/// <summary>
		/// Forwards to `CalculateWalkRouteAsyn` and returns nothing to Java.
		/// </summary>
		static void n_CalculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.RouteSearchV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.CalculateWalkRouteAsyn (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to `setRouteSearchListener`.
		/// </summary>
		static Delegate? cb_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_;
#pragma warning disable 0169
		static Delegate GetSetRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_Handler ()
		{
			if (cb_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_ == null)
				cb_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_);
			return cb_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_;
		}

		/// <summary>
		/// The listener is wrapped as the managed interface type. A zero handle gives null, which
		/// reaches `SetRouteSearchListener` as a request with no listener.
		/// </summary>
		static void n_SetRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.RouteSearchV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRouteSearchListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Builds a new Java instance from a `Context`. The base constructor is given a zero handle
		/// so that this constructor can create the Java object itself.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe RouteSearchV2 (global::Android.Content.Context? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// `Handle` is already set when the managed object is being built for a Java object
			// that exists already. Creating a second Java object then would leave the wrapper
			// pointing at the wrong instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot, for the single constructor argument; stack allocation avoids a heap
				// array for each call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed as a null Java reference rather than throwing here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passing `GetType()` lets a managed subclass get its own Java class allocated
				// instead of the base Java class; this step only allocates the object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The new local reference is taken over by this wrapper, which manages it from
				// here on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object; it has to follow `SetHandle`,
				// because it works on this wrapper's handle.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper alive until the JNI calls are done, so its handle
				// cannot be released partway through construction.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']/method[@name='calculateBusRoute' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.route.RouteSearchV2.BusRouteQuery']]"
		[global::Android.Runtime.Register ("calculateBusRoute", "(Lcom/amap/api/services/route/RouteSearchV2$BusRouteQuery;)Lcom/amap/api/services/route/BusRouteResultV2;", "GetCalculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_Handler")]
		public virtual unsafe global::Com.Amap.Api.Services.Route.BusRouteResultV2? CalculateBusRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The key joins the Java method name and its JNI signature; `_members` resolves it
				// to a method ID. The call is virtual, so a Java subclass's implementation runs if
				// there is one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("calculateBusRoute.(Lcom/amap/api/services/route/RouteSearchV2$BusRouteQuery;)Lcom/amap/api/services/route/BusRouteResultV2;", this, __args);
				// `TransferLocalRef` hands the returned local reference to the new wrapper; a null
				// Java result gives a null return value.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.BusRouteResultV2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the query wrapper alive until after the Java call, whether the call
				// returns normally or throws.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']/method[@name='calculateBusRouteAsyn' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.route.RouteSearchV2.BusRouteQuery']]"
		[global::Android.Runtime.Register ("calculateBusRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$BusRouteQuery;)V", "GetCalculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_Handler")]
		public virtual unsafe void CalculateBusRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The asynchronous variant only starts the Java call and returns nothing to the
				// caller.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("calculateBusRouteAsyn.(Lcom/amap/api/services/route/RouteSearchV2$BusRouteQuery;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']/method[@name='calculateDriveRoute' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.route.RouteSearchV2.DriveRouteQuery']]"
		[global::Android.Runtime.Register ("calculateDriveRoute", "(Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;)Lcom/amap/api/services/route/DriveRouteResultV2;", "GetCalculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_Handler")]
		public virtual unsafe global::Com.Amap.Api.Services.Route.DriveRouteResultV2? CalculateDriveRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Same call pattern as `CalculateBusRoute`: resolve by name plus signature, invoke
				// virtually, then wrap the result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("calculateDriveRoute.(Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;)Lcom/amap/api/services/route/DriveRouteResultV2;", this, __args);
				// The returned local reference is owned by the new `DriveRouteResultV2` wrapper,
				// or the result is null if Java returned null.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResultV2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']/method[@name='calculateDriveRouteAsyn' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.route.RouteSearchV2.DriveRouteQuery']]"
		[global::Android.Runtime.Register ("calculateDriveRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;)V", "GetCalculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_Handler")]
		public virtual unsafe void CalculateDriveRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Void call, so there is no result handle to wrap or release.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("calculateDriveRouteAsyn.(Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']/method[@name='calculateRideRoute' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.route.RouteSearchV2.RideRouteQuery']]"
		[global::Android.Runtime.Register ("calculateRideRoute", "(Lcom/amap/api/services/route/RouteSearchV2$RideRouteQuery;)Lcom/amap/api/services/route/RideRouteResultV2;", "GetCalculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_Handler")]
		public virtual unsafe global::Com.Amap.Api.Services.Route.RideRouteResultV2? CalculateRideRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Resolved and invoked virtually like the other synchronous route calls.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("calculateRideRoute.(Lcom/amap/api/services/route/RouteSearchV2$RideRouteQuery;)Lcom/amap/api/services/route/RideRouteResultV2;", this, __args);
				// Wraps the returned `RideRouteResultV2` and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RideRouteResultV2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']/method[@name='calculateRideRouteAsyn' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.route.RouteSearchV2.RideRouteQuery']]"
		[global::Android.Runtime.Register ("calculateRideRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$RideRouteQuery;)V", "GetCalculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_Handler")]
		public virtual unsafe void CalculateRideRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Starts the ride-route call; no value comes back through this method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("calculateRideRouteAsyn.(Lcom/amap/api/services/route/RouteSearchV2$RideRouteQuery;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']/method[@name='calculateWalkRoute' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.route.RouteSearchV2.WalkRouteQuery']]"
		[global::Android.Runtime.Register ("calculateWalkRoute", "(Lcom/amap/api/services/route/RouteSearchV2$WalkRouteQuery;)Lcom/amap/api/services/route/WalkRouteResultV2;", "GetCalculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_Handler")]
		public virtual unsafe global::Com.Amap.Api.Services.Route.WalkRouteResultV2? CalculateWalkRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Resolved and invoked virtually like the other synchronous route calls.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("calculateWalkRoute.(Lcom/amap/api/services/route/RouteSearchV2$WalkRouteQuery;)Lcom/amap/api/services/route/WalkRouteResultV2;", this, __args);
				// Wraps the returned `WalkRouteResultV2` and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.WalkRouteResultV2> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']/method[@name='calculateWalkRouteAsyn' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.route.RouteSearchV2.WalkRouteQuery']]"
		[global::Android.Runtime.Register ("calculateWalkRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$WalkRouteQuery;)V", "GetCalculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_Handler")]
		public virtual unsafe void CalculateWalkRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Starts the walk-route call; no value comes back through this method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("calculateWalkRouteAsyn.(Lcom/amap/api/services/route/RouteSearchV2$WalkRouteQuery;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Sets the Java-side listener directly. The events below call this method too, so a direct
		/// call replaces whatever listener they installed, without changing
		/// `weak_implementor_SetRouteSearchListener`.
		/// </summary>
		[global::Android.Runtime.Register ("setRouteSearchListener", "(Lcom/amap/api/services/route/RouteSearchV2$OnRouteSearchListener;)V", "GetSetRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_Handler")]
		public virtual unsafe void SetRouteSearchListener (global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent as a null Java reference; otherwise the listener's own handle is
				// passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRouteSearchListener.(Lcom/amap/api/services/route/RouteSearchV2$OnRouteSearchListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Shared by `BusRouteSearched`, `DriveRouteSearched` and `RideRouteSearched`: all of them
		/// add handlers to the one implementor it points to. It is a weak reference, so this field
		/// alone does not keep the implementor alive.
		/// </summary>
		WeakReference? weak_implementor_SetRouteSearchListener;
		/// <summary>
		/// Subscribing adds to the shared implementor. The first subscription to any of the three
		/// events creates that implementor and passes it to `SetRouteSearchListener`.
		/// </summary>
		public event EventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteSearchedEventArgs> BusRouteSearched {
			add {
				// `AddEventHandler` reuses the implementor the weak reference still points to;
				// otherwise it creates one with `__CreateIOnRouteSearchListenerImplementor` and
				// registers it. The last lambda then attaches `value` to the bus-route handler
				// slot.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener, global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListenerImplementor> (
				        ref weak_implementor_SetRouteSearchListener,
				        __CreateIOnRouteSearchListenerImplementor,
				        SetRouteSearchListener,
				        (h) => h.OnBusRouteSearchedHandler += value
				);
			}
			// Removing detaches `value`; once `__IsEmpty` reports nothing left on the implementor,
			// the Java listener is cleared with `SetRouteSearchListener(null)`.
			remove {
				// The cleanup lambda ignores its argument and always passes null, so clearing
				// drops the listener on the Java side rather than swapping in another one.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener, global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListenerImplementor> (
				        ref weak_implementor_SetRouteSearchListener,
				        global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListenerImplementor.__IsEmpty,
				        (v) => SetRouteSearchListener (null),
				        (h) => h.OnBusRouteSearchedHandler -= value
				);
			}
		}

		/// <summary>
		/// Works like `BusRouteSearched`, through the same shared implementor, but attaches to the
		/// drive-route handler slot.
		/// </summary>
		public event EventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteSearchedEventArgs> DriveRouteSearched {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener, global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListenerImplementor> (
				        ref weak_implementor_SetRouteSearchListener,
				        __CreateIOnRouteSearchListenerImplementor,
				        SetRouteSearchListener,
				        (h) => h.OnDriveRouteSearchedHandler += value
				);
			}
			// Removal runs the same emptiness check on the shared implementor, so the Java
			// listener remains while handlers are still attached to any event that uses it.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener, global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListenerImplementor> (
				        ref weak_implementor_SetRouteSearchListener,
				        global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListenerImplementor.__IsEmpty,
				        (v) => SetRouteSearchListener (null),
				        (h) => h.OnDriveRouteSearchedHandler -= value
				);
			}
		}

		/// <summary>
		/// Works like `BusRouteSearched`, through the same shared implementor, but attaches to the
		/// ride-route handler slot.
		/// </summary>
		public event EventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteSearchedEventArgs> RideRouteSearched {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener, global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListenerImplementor> (
				        ref weak_implementor_SetRouteSearchListener,
				        __CreateIOnRouteSearchListenerImplementor,
				        SetRouteSearchListener,
				        (h) => h.OnRideRouteSearchedHandler += value
				);
			}
			// Same removal rule: the listener is cleared only when `__IsEmpty` is true for the
			// shared implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener, global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListenerImplementor> (
				        ref weak_implementor_SetRouteSearchListener,
				        global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListenerImplementor.__IsEmpty,
				        (v) => SetRouteSearchListener (null),
				        (h) => h.OnRideRouteSearchedHandler -= value
				);
			}
		}
	}
}
