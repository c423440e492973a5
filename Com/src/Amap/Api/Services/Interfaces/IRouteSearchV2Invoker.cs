/*
 * Wraps a Java object that implements the route-search interface so managed code can call it
 * through JNI, and lets Java call back into a managed implementation. The constructor checks the
 * handle, then keeps a global reference to the object's runtime class. Each outgoing call looks up
 * its method ID against that class on first use, packs its single argument and invokes the Java
 * method. The static n_ methods handle calls in the other direction: Java reaches them through
 * delegates that the matching Get...Handler builds once, and they find the managed peers and call
 * the interface member. Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Services.Interfaces
{
    /// <summary>
    /// Binds this type to the Java interface name; DoNotGenerateAcw stops a Java callable wrapper
    /// from being produced for the invoker, which only forwards calls to a Java object that already
    /// exists.
    /// </summary>
    [Register("com/amap/api/services/interfaces/IRouteSearchV2", DoNotGenerateAcw = true)]
    internal class IRouteSearchV2Invoker : global::Java.Lang.Object, IRouteSearchV2
    {
        /// <summary>
        /// Global reference to the runtime class of the wrapped object. It is non-zero from
        /// construction until Dispose, and every method-ID lookup below runs against it.
        /// </summary>
        private IntPtr class_ref;

        /// <summary>
        /// Returns the managed peer for a JNI handle, typed as the interface; transfer tells the
        /// runtime whether to take over the reference or leave it with the caller.
        /// </summary>
        public static IRouteSearchV2 GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IRouteSearchV2>(handle, transfer);
        }

        /// <summary>
        /// Static because it runs as the base-constructor argument, before class_ref exists, so it
        /// checks against the interface class from _members and not the object's own class.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            // A handle whose object does not implement the Java interface is rejected with
            // InvalidCastException, naming the actual Java class and the expected interface, so no
            // invoker is built around it.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.amap.api.services.interfaces.IRouteSearchV2"));
            // The handle is returned unchanged so the check can sit inline in the base call.
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // The zero test means repeated Dispose calls delete the global reference only once,
            // because the field is cleared right after.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            // Runs after the class reference is gone on both the disposing and finalizer paths,
            // since this method never tests disposing.
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate runs before the base constructor sees the handle, so a handle of the wrong type
        /// throws before the object is set up.
        /// </summary>
        public IRouteSearchV2Invoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame. It is promoted to a global one so it outlives this call, and the local one is
            // then deleted so it does not use up the local reference table.
            var class_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (class_ref);
            JNIEnv.DeleteLocalRef (class_ref);
        }

        /// <summary>
        /// Static cache for the delegate behind the Java-to-managed path of calculateBusRoute,
        /// shared by all instances and built only when first requested.
        /// </summary>
        private static Delegate cb_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_;
#pragma warning disable 0169
        /// <summary>
        /// Wraps n_CalculateBusRoute... with JNINativeWrapper.CreateDelegate, through a marshaling
        /// delegate type whose shape matches that method: environment, receiver and one reference
        /// in, one reference out.
        /// </summary>
        static Delegate GetCalculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_Handler()
        {
            if (cb_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ == null)
                cb_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CalculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_);
            return cb_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_;
        }

        /// <summary>
        /// Entry point for calls from Java; the environment, the receiver and the query all arrive
        /// as raw JNI handles.
        /// </summary>
        static IntPtr n_CalculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer because these references belong to the calling Java frame, so the
            // wrappers must not release them.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Interfaces.IRouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed result is turned into a new local reference, which the Java caller then
            // owns.
            return JNIEnv.ToLocalJniHandle (__this.CalculateBusRoute (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache of the Java method ID; zero means not looked up yet. It is per
        /// instance because it comes from this object's class_ref.
        /// </summary>
        IntPtr id_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_;
        /// <summary>
        /// Synchronous call: the Java method runs on the calling thread, and its returned object is
        /// wrapped as the managed result.
        /// </summary>
        public unsafe global::Com.Amap.Api.Services.Route.BusRouteResultV2 CalculateBusRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery p0)
        {
            // The JNI signature names one RouteSearchV2$BusRouteQuery parameter and a
            // BusRouteResultV2 return; if the lookup throws, the field stays zero and the next
            // call tries again.
            if (id_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ == IntPtr.Zero)
                id_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ = JNIEnv.GetMethodID (class_ref, "calculateBusRoute", "(Lcom/amap/api/services/route/RouteSearchV2$BusRouteQuery;)Lcom/amap/api/services/route/BusRouteResultV2;");
            // A single stack-allocated JValue holds the one argument; it only has to live for the
            // length of this call.
            JValue* __args = stackalloc JValue [1];
            // A null query is passed as a zero handle, which Java receives as null.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // CallObjectMethod returns a local reference; TransferLocalRef hands it to the
            // wrapper, which then takes over releasing it.
            return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.BusRouteResultV2> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_calculateBusRoute_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static delegate cache for the void calculateBusRouteAsyn callback, filled on first
        /// request like the one above.
        /// </summary>
        private static Delegate cb_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_;
#pragma warning disable 0169
        /// <summary>
        /// Uses the marshaling type with no return value, matching the void n_ method it wraps.
        /// </summary>
        static Delegate GetCalculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_Handler()
        {
            if (cb_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ == null)
                cb_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CalculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_);
            return cb_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_;
        }

        /// <summary>
        /// Passes a Java call to the managed implementation; nothing is sent back to Java.
        /// </summary>
        static void n_CalculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Interfaces.IRouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CalculateBusRouteAsyn (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method-ID cache, zero until the first call.
        /// </summary>
        IntPtr id_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_;
        /// <summary>
        /// Returns when the Java method returns; this wrapper passes no route result back to the
        /// caller.
        /// </summary>
        public unsafe void CalculateBusRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery p0)
        {
            // The trailing V in the signature marks the Java method as void, which is why
            // CallVoidMethod is used.
            if (id_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ == IntPtr.Zero)
                id_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_ = JNIEnv.GetMethodID (class_ref, "calculateBusRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$BusRouteQuery;)V");
            JValue* __args = stackalloc JValue [1];
            // Null is passed on as a zero handle, as in the synchronous call.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_calculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_BusRouteQuery_, __args);
        }

        /// <summary>
        /// Static delegate cache for the calculateDriveRoute callback, filled on first request.
        /// </summary>
        private static Delegate cb_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
#pragma warning disable 0169
        /// <summary>
        /// Same pattern as the bus-route handler, with the returning marshaling type.
        /// </summary>
        static Delegate GetCalculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_Handler()
        {
            if (cb_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ == null)
                cb_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CalculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_);
            return cb_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
        }

        /// <summary>
        /// Java-to-managed entry for drive routing; the result handle is created the same way as
        /// for bus routes.
        /// </summary>
        static IntPtr n_CalculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // Borrowed references, so DoNotTransfer as before.
            var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Interfaces.IRouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CalculateDriveRoute (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method-ID cache for calculateDriveRoute.
        /// </summary>
        IntPtr id_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
        /// <summary>
        /// Synchronous drive-route call that returns the wrapped DriveRouteResultV2.
        /// </summary>
        public unsafe global::Com.Amap.Api.Services.Route.DriveRouteResultV2 CalculateDriveRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery p0)
        {
            // Signature takes RouteSearchV2$DriveRouteQuery and returns DriveRouteResultV2; it
            // must match the Java method exactly or the lookup fails.
            if (id_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ == IntPtr.Zero)
                id_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ = JNIEnv.GetMethodID (class_ref, "calculateDriveRoute", "(Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;)Lcom/amap/api/services/route/DriveRouteResultV2;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The returned local reference is owned by the new wrapper through TransferLocalRef.
            return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResultV2> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_calculateDriveRoute_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static delegate cache for the void calculateDriveRouteAsyn callback.
        /// </summary>
        private static Delegate cb_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
#pragma warning disable 0169
        static Delegate GetCalculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_Handler()
        {
            if (cb_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ == null)
                cb_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CalculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_);
            return cb_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
        }

        /// <summary>
        /// Passes the Java call on to the managed CalculateDriveRouteAsyn with borrowed references.
        /// </summary>
        static void n_CalculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Interfaces.IRouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CalculateDriveRouteAsyn (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method-ID cache for calculateDriveRouteAsyn.
        /// </summary>
        IntPtr id_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_;
        /// <summary>
        /// Void call; it returns once the Java method returns, and no result comes back here.
        /// </summary>
        public unsafe void CalculateDriveRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery p0)
        {
            if (id_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ == IntPtr.Zero)
                id_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_ = JNIEnv.GetMethodID (class_ref, "calculateDriveRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_calculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_DriveRouteQuery_, __args);
        }

        /// <summary>
        /// Static delegate cache for the calculateRideRoute callback.
        /// </summary>
        private static Delegate cb_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_;
#pragma warning disable 0169
        static Delegate GetCalculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_Handler()
        {
            if (cb_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ == null)
                cb_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CalculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_);
            return cb_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_;
        }

        /// <summary>
        /// Java-to-managed entry for ride routing; it returns a new local reference to the managed
        /// result.
        /// </summary>
        static IntPtr n_CalculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Interfaces.IRouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CalculateRideRoute (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method-ID cache for calculateRideRoute.
        /// </summary>
        IntPtr id_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_;
        /// <summary>
        /// Synchronous ride-route call that returns the wrapped RideRouteResultV2.
        /// </summary>
        public unsafe global::Com.Amap.Api.Services.Route.RideRouteResultV2 CalculateRideRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery p0)
        {
            // Signature takes RouteSearchV2$RideRouteQuery and returns RideRouteResultV2.
            if (id_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ == IntPtr.Zero)
                id_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ = JNIEnv.GetMethodID (class_ref, "calculateRideRoute", "(Lcom/amap/api/services/route/RouteSearchV2$RideRouteQuery;)Lcom/amap/api/services/route/RideRouteResultV2;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RideRouteResultV2> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_calculateRideRoute_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static delegate cache for the void calculateRideRouteAsyn callback.
        /// </summary>
        private static Delegate cb_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_;
#pragma warning disable 0169
        static Delegate GetCalculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_Handler()
        {
            if (cb_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ == null)
                cb_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CalculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_);
            return cb_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_;
        }

        /// <summary>
        /// Passes the Java call on to the managed CalculateRideRouteAsyn; nothing is returned to
        /// Java.
        /// </summary>
        static void n_CalculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Interfaces.IRouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CalculateRideRouteAsyn (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method-ID cache for calculateRideRouteAsyn.
        /// </summary>
        IntPtr id_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_;
        /// <summary>
        /// Void ride-route call; the argument is packed and null is handled as in the other
        /// methods.
        /// </summary>
        public unsafe void CalculateRideRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteQuery p0)
        {
            if (id_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ == IntPtr.Zero)
                id_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_ = JNIEnv.GetMethodID (class_ref, "calculateRideRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$RideRouteQuery;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_calculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_RideRouteQuery_, __args);
        }

        /// <summary>
        /// Static delegate cache for the calculateWalkRoute callback.
        /// </summary>
        private static Delegate cb_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_;
#pragma warning disable 0169
        static Delegate GetCalculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_Handler()
        {
            if (cb_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ == null)
                cb_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CalculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_);
            return cb_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_;
        }

        /// <summary>
        /// Java-to-managed entry for walk routing; it returns a new local reference to the managed
        /// result.
        /// </summary>
        static IntPtr n_CalculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Interfaces.IRouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CalculateWalkRoute (p0));
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method-ID cache for calculateWalkRoute.
        /// </summary>
        IntPtr id_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_;
        /// <summary>
        /// Synchronous walk-route call that returns the wrapped WalkRouteResultV2.
        /// </summary>
        public unsafe global::Com.Amap.Api.Services.Route.WalkRouteResultV2 CalculateWalkRoute (global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery p0)
        {
            // Signature takes RouteSearchV2$WalkRouteQuery and returns WalkRouteResultV2.
            if (id_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ == IntPtr.Zero)
                id_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ = JNIEnv.GetMethodID (class_ref, "calculateWalkRoute", "(Lcom/amap/api/services/route/RouteSearchV2$WalkRouteQuery;)Lcom/amap/api/services/route/WalkRouteResultV2;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.WalkRouteResultV2> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_calculateWalkRoute_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_, __args), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static delegate cache for the void calculateWalkRouteAsyn callback.
        /// </summary>
        private static Delegate cb_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_;
#pragma warning disable 0169
        static Delegate GetCalculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_Handler()
        {
            if (cb_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ == null)
                cb_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CalculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_);
            return cb_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_;
        }

        /// <summary>
        /// Passes the Java call on to the managed CalculateWalkRouteAsyn with borrowed references.
        /// </summary>
        static void n_CalculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Interfaces.IRouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.CalculateWalkRouteAsyn (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method-ID cache for calculateWalkRouteAsyn.
        /// </summary>
        IntPtr id_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_;
        /// <summary>
        /// Void walk-route call, packed and invoked like the other void calls.
        /// </summary>
        public unsafe void CalculateWalkRouteAsyn (global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery p0)
        {
            if (id_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ == IntPtr.Zero)
                id_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_ = JNIEnv.GetMethodID (class_ref, "calculateWalkRouteAsyn", "(Lcom/amap/api/services/route/RouteSearchV2$WalkRouteQuery;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_calculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearchV2_WalkRouteQuery_, __args);
        }

        /// <summary>
        /// Static delegate cache for the setRouteSearchListener callback.
        /// </summary>
        private static Delegate cb_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_;
#pragma warning disable 0169
        static Delegate GetSetRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_Handler()
        {
            if (cb_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_ == null)
                cb_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_);
            return cb_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_;
        }

        /// <summary>
        /// Java-to-managed entry for setting the listener; Java expects no return value.
        /// </summary>
        static void n_SetRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Interfaces.IRouteSearchV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener is wrapped through the listener interface type, so any Java object
            // implementing that interface is accepted.
            var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetRouteSearchListener (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance method-ID cache for setRouteSearchListener.
        /// </summary>
        IntPtr id_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_;
        /// <summary>
        /// Hands the listener's Java handle to the wrapped object; this wrapper stores no reference
        /// to the listener itself.
        /// </summary>
        public unsafe void SetRouteSearchListener (global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener p0)
        {
            if (id_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_ == IntPtr.Zero)
                id_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_ = JNIEnv.GetMethodID (class_ref, "setRouteSearchListener", "(Lcom/amap/api/services/route/RouteSearchV2$OnRouteSearchListener;)V");
            JValue* __args = stackalloc JValue [1];
            // A null listener is passed on as Java null.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setRouteSearchListener_Lcom_amap_api_services_route_RouteSearchV2_OnRouteSearchListener_, __args);
        }

		/// <summary>
		/// Peer-member table keyed by the Java interface name and this invoker type; Validate gets
		/// the interface class from it, and JniPeerMembers returns it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/interfaces/IRouteSearchV2", typeof (IRouteSearchV2Invoker));

		/// <summary>
		/// Handle of the interface class itself, not of the wrapped object's class, read from the
		/// shared table on each access.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the same shared table for every instance; it is hidden from debuggers and
		/// editors.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's runtime class, the same reference used for method lookups;
		/// it reads zero after Dispose.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, which is this invoker type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
