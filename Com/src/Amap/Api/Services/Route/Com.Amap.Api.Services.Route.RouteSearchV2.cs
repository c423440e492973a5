/*
 * Exposes two nested Java route-query classes to C# through JNI. Each property or method looks up
 * its Java method in a per-class member table by a "name.signature" string, calls it on the Java
 * object behind the wrapper, and converts references, strings, floats and lists between the two
 * runtimes. CustomCostMode carries cost settings and renders itself as JSON. DriveRouteQuery can
 * be built empty, from a Parcel, or from endpoints, a strategy, point lists and a string. For each
 * Java-visible member, a static handler builder lazily creates and caches a delegate to an n_
 * callback, so Java calls on managed subclasses reach the managed override. Local references made
 * for arguments are deleted in finally blocks, and managed arguments are kept alive until each
 * Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Services.Route {
	public partial class RouteSearchV2 : global::Java.Lang.Object {


		public partial class CustomCostMode : global::Java.Lang.Object {

			/// <summary>
			/// Holds the JNI method IDs for the Java class named in the string, looked up by the
			/// __id keys below. The class name must match the Java class exactly, or every lookup
			/// fails at runtime.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/RouteSearchV2$CustomCostMode", typeof (CustomCostMode));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CustomCostMode']/method[@name='getCurveCost' and count(parameter)=0]"
			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.CurveCost CurveCost {
				// Ties this getter to the Java method name and its JNI signature. The third value
				// names the static builder below, which the runtime calls to get a callback
				// delegate when a managed subclass overrides this property.
				[global::Android.Runtime.Register ("getCurveCost", "()Lcom/amap/api/services/route/RouteSearchV2$CurveCost;", "GetGetCurveCostHandler")]
				get {
					// The method name and JNI signature joined by a dot. This must match the
					// Register signature character for character, or the method lookup throws.
					const string __id = "getCurveCost.()Lcom/amap/api/services/route/RouteSearchV2$CurveCost;";
		
				// Calls the Java method on the object behind this wrapper. The result is a JNI
				// local reference that this getter must dispose of or hand on.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference to the returned wrapper, so it is not
				// leaked. A null Java result produces a null wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CurveCost> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				[Register ("setCurveCost", "(Lcom/amap/api/services/route/RouteSearchV2$CurveCost;)V", "GetSetCurveCost_Lcom_amap_api_services_route_RouteSearchV2_CurveCost_Handler")]
				set {
					const string __id = "setCurveCost.(Lcom/amap/api/services/route/RouteSearchV2$CurveCost;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a null Java reference. Otherwise the wrapper's
					// existing handle is lent for the call, and no new reference is created that
					// would need deleting.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call returns, so collection cannot
					// release the handle just passed while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Builds the callback delegate on first request and stores it in a static field. The
			/// stored delegate stays reachable for as long as native code may hold a pointer to it.
			/// </summary>
			static Delegate GetGetCurveCostHandler ()
			{
				if (cb_getCurveCost == null)
					cb_getCurveCost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurveCost);
				return cb_getCurveCost;
			}

			/// <summary>
			/// Runs when Java calls getCurveCost on an object whose managed class overrides
			/// CurveCost. It finds the managed peer, reads the property through normal virtual
			/// dispatch, and returns a new local reference that the Java caller owns.
			/// </summary>
			static IntPtr n_GetCurveCost (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer, because native__this belongs to the JNI caller and must not be
				// released by the wrapper.
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CurveCost);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the delegate for setCurveCost, in the same way as the getter's
			/// builder.
			/// </summary>
			static Delegate GetSetCurveCost_Lcom_amap_api_services_route_RouteSearchV2_CurveCost_Handler ()
			{
				if (cb_setCurveCost_Lcom_amap_api_services_route_RouteSearchV2_CurveCost_ == null)
					cb_setCurveCost_Lcom_amap_api_services_route_RouteSearchV2_CurveCost_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCurveCost_Lcom_amap_api_services_route_RouteSearchV2_CurveCost_);
				return cb_setCurveCost_Lcom_amap_api_services_route_RouteSearchV2_CurveCost_;
			}

			static void n_SetCurveCost_Lcom_amap_api_services_route_RouteSearchV2_CurveCost_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument reference also belongs to the Java caller, so it is wrapped without
				// taking ownership. A null reference gives a null CurveCost.
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CurveCost p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CurveCost> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CurveCost = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CustomCostMode']/method[@name='getFerryCost' and count(parameter)=0]"
			public virtual unsafe float FerryCost {
				[global::Android.Runtime.Register ("getFerryCost", "()F", "GetGetFerryCostHandler")]
				get {
					const string __id = "getFerryCost.()F";
		
				// A primitive float comes back by value, so unlike the object-valued properties
				// there is no reference to transfer or release.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
				}

				[Register ("setFerryCost", "(F)V", "GetSetFerryCost_FHandler")]
				set {
					const string __id = "setFerryCost.(F)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The float is passed by value, which is why the finally block below has
					// nothing to keep alive or delete.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
				}
			}

#pragma warning disable 0169
			static Delegate GetGetFerryCostHandler ()
			{
				if (cb_getFerryCost == null)
					cb_getFerryCost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetFerryCost);
				return cb_getFerryCost;
			}

			/// <summary>
			/// Returns the managed float straight to Java. No JNI reference is created.
			/// </summary>
			static float n_GetFerryCost (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.FerryCost;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetFerryCost_FHandler ()
			{
				if (cb_setFerryCost_F == null)
					cb_setFerryCost_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetFerryCost_F);
				return cb_setFerryCost_F;
			}

			/// <summary>
			/// Receives the float from Java by value and assigns it through the managed property,
			/// so a subclass override of the setter runs.
			/// </summary>
			static void n_SetFerryCost_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.FerryCost = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CustomCostMode']/method[@name='getPowerTrainLosses' and count(parameter)=0]"
			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss PowerTrainLosses {
				[global::Android.Runtime.Register ("getPowerTrainLosses", "()Lcom/amap/api/services/route/RouteSearchV2$PowerTrainLoss;", "GetGetPowerTrainLossesHandler")]
				get {
					const string __id = "getPowerTrainLosses.()Lcom/amap/api/services/route/RouteSearchV2$PowerTrainLoss;";
		
				// Same ownership pattern as CurveCost: the getter takes the returned local
				// reference, and the setter lends the argument's handle.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				[Register ("setPowerTrainLosses", "(Lcom/amap/api/services/route/RouteSearchV2$PowerTrainLoss;)V", "GetSetPowerTrainLosses_Lcom_amap_api_services_route_RouteSearchV2_PowerTrainLoss_Handler")]
				set {
					const string __id = "setPowerTrainLosses.(Lcom/amap/api/services/route/RouteSearchV2$PowerTrainLoss;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null PowerTrainLoss is sent as a null Java reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
				}
			}

#pragma warning disable 0169
			static Delegate GetGetPowerTrainLossesHandler ()
			{
				if (cb_getPowerTrainLosses == null)
					cb_getPowerTrainLosses = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPowerTrainLosses);
				return cb_getPowerTrainLosses;
			}

			static IntPtr n_GetPowerTrainLosses (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle creates a fresh local reference for the Java caller, or a null
				// handle when the managed value is null.
				return JNIEnv.ToLocalJniHandle (__this.PowerTrainLosses);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetPowerTrainLosses_Lcom_amap_api_services_route_RouteSearchV2_PowerTrainLoss_Handler ()
			{
				if (cb_setPowerTrainLosses_Lcom_amap_api_services_route_RouteSearchV2_PowerTrainLoss_ == null)
					cb_setPowerTrainLosses_Lcom_amap_api_services_route_RouteSearchV2_PowerTrainLoss_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPowerTrainLosses_Lcom_amap_api_services_route_RouteSearchV2_PowerTrainLoss_);
				return cb_setPowerTrainLosses_Lcom_amap_api_services_route_RouteSearchV2_PowerTrainLoss_;
			}

			static void n_SetPowerTrainLosses_Lcom_amap_api_services_route_RouteSearchV2_PowerTrainLoss_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the caller's PowerTrainLoss reference without ownership before assigning
				// it through the managed setter.
				global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.PowerTrainLosses = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CustomCostMode']/method[@name='getSlopeCost' and count(parameter)=0]"
			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.SlopeCost SlopeCost {
				[global::Android.Runtime.Register ("getSlopeCost", "()Lcom/amap/api/services/route/RouteSearchV2$SlopeCost;", "GetGetSlopeCostHandler")]
				get {
					const string __id = "getSlopeCost.()Lcom/amap/api/services/route/RouteSearchV2$SlopeCost;";
		
				// Reads the Java SlopeCost and wraps it, taking the local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.SlopeCost> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				[Register ("setSlopeCost", "(Lcom/amap/api/services/route/RouteSearchV2$SlopeCost;)V", "GetSetSlopeCost_Lcom_amap_api_services_route_RouteSearchV2_SlopeCost_Handler")]
				set {
					const string __id = "setSlopeCost.(Lcom/amap/api/services/route/RouteSearchV2$SlopeCost;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Lends the SlopeCost handle, or a null reference when value is null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
				}
			}

#pragma warning disable 0169
			static Delegate GetGetSlopeCostHandler ()
			{
				if (cb_getSlopeCost == null)
					cb_getSlopeCost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSlopeCost);
				return cb_getSlopeCost;
			}

			static IntPtr n_GetSlopeCost (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Hands Java a new local reference to the managed override's SlopeCost.
				return JNIEnv.ToLocalJniHandle (__this.SlopeCost);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetSlopeCost_Lcom_amap_api_services_route_RouteSearchV2_SlopeCost_Handler ()
			{
				if (cb_setSlopeCost_Lcom_amap_api_services_route_RouteSearchV2_SlopeCost_ == null)
					cb_setSlopeCost_Lcom_amap_api_services_route_RouteSearchV2_SlopeCost_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSlopeCost_Lcom_amap_api_services_route_RouteSearchV2_SlopeCost_);
				return cb_setSlopeCost_Lcom_amap_api_services_route_RouteSearchV2_SlopeCost_;
			}

			static void n_SetSlopeCost_Lcom_amap_api_services_route_RouteSearchV2_SlopeCost_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Amap.Api.Services.Route.RouteSearchV2.SlopeCost p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.SlopeCost> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SlopeCost = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CustomCostMode']/method[@name='getSpeedCosts' and count(parameter)=0]"
			public virtual unsafe global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Route.RouteSearchV2.SpeedCost> SpeedCosts {
				[global::Android.Runtime.Register ("getSpeedCosts", "()Ljava/util/List;", "GetGetSpeedCostsHandler")]
				get {
					const string __id = "getSpeedCosts.()Ljava/util/List;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned java.util.List as an IList of SpeedCost and
				// takes ownership of the local reference. A null Java list yields null.
				return global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.RouteSearchV2.SpeedCost>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				[Register ("setSpeedCosts", "(Ljava/util/List;)V", "GetSetSpeedCosts_Ljava_util_List_Handler")]
				set {
					const string __id = "setSpeedCosts.(Ljava/util/List;)V";
					// The conversion happens before the try block, so the finally block can
					// release the new local reference whether or not the Java call throws.
					IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.RouteSearchV2.SpeedCost>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the local reference created above. Without this, it would stay alive
					// until the current JNI frame ends.
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
				}
			}

#pragma warning disable 0169
			static Delegate GetGetSpeedCostsHandler ()
			{
				if (cb_getSpeedCosts == null)
					cb_getSpeedCosts = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSpeedCosts);
				return cb_getSpeedCosts;
			}

			static IntPtr n_GetSpeedCosts (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the managed override's list into a Java list reference owned by the
				// caller.
				return global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.RouteSearchV2.SpeedCost>.ToLocalJniHandle (__this.SpeedCosts);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetSpeedCosts_Ljava_util_List_Handler ()
			{
				if (cb_setSpeedCosts_Ljava_util_List_ == null)
					cb_setSpeedCosts_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSpeedCosts_Ljava_util_List_);
				return cb_setSpeedCosts_Ljava_util_List_;
			}

			static void n_SetSpeedCosts_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The incoming Java list is wrapped without ownership, because the caller holds
				// that reference.
				global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Route.RouteSearchV2.SpeedCost> p0 = global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.RouteSearchV2.SpeedCost>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SpeedCosts = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CustomCostMode']/method[@name='getTransCost' and count(parameter)=0]"
			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost TransCost {
				[global::Android.Runtime.Register ("getTransCost", "()Lcom/amap/api/services/route/RouteSearchV2$TransCost;", "GetGetTransCostHandler")]
				get {
					const string __id = "getTransCost.()Lcom/amap/api/services/route/RouteSearchV2$TransCost;";
		
				// Reads the Java TransCost and wraps it, with the same ownership rules as
				// CurveCost.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}

				[Register ("setTransCost", "(Lcom/amap/api/services/route/RouteSearchV2$TransCost;)V", "GetSetTransCost_Lcom_amap_api_services_route_RouteSearchV2_TransCost_Handler")]
				set {
					const string __id = "setTransCost.(Lcom/amap/api/services/route/RouteSearchV2$TransCost;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null TransCost is sent as a null Java reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
				}
			}

#pragma warning disable 0169
			static Delegate GetGetTransCostHandler ()
			{
				if (cb_getTransCost == null)
					cb_getTransCost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTransCost);
				return cb_getTransCost;
			}

			static IntPtr n_GetTransCost (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local reference to the managed override's TransCost.
				return JNIEnv.ToLocalJniHandle (__this.TransCost);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate GetSetTransCost_Lcom_amap_api_services_route_RouteSearchV2_TransCost_Handler ()
			{
				if (cb_setTransCost_Lcom_amap_api_services_route_RouteSearchV2_TransCost_ == null)
					cb_setTransCost_Lcom_amap_api_services_route_RouteSearchV2_TransCost_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTransCost_Lcom_amap_api_services_route_RouteSearchV2_TransCost_);
				return cb_setTransCost_Lcom_amap_api_services_route_RouteSearchV2_TransCost_;
			}

			static void n_SetTransCost_Lcom_amap_api_services_route_RouteSearchV2_TransCost_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigns through the managed setter so that an override sees the value Java
				// passed.
				__this.TransCost = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CustomCostMode']/method[@name='toJson' and count(parameter)=0]"
			[global::Android.Runtime.Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
			public virtual unsafe string ToJson ()
			{
				// Calls the Java toJson method, which takes no arguments and returns a String.
				const string __id = "toJson.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString turns the returned java.lang.String into a managed string and, with
				// TransferLocalRef, releases the local reference. A null Java string yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169
			static Delegate GetToJsonHandler ()
			{
				if (cb_toJson == null)
					cb_toJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
				return cb_toJson;
			}

			static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString turns the managed override's JSON text into a Java string local
				// reference for the caller.
				return JNIEnv.NewString (__this.ToJson ());
			}
#pragma warning restore 0169

		}




		[global::Android.Runtime.RegisterAttribute ("com/amap/api/services/route/RouteSearchV2$DriveRouteQuery", DoNotGenerateAcw=true)]
		public partial class DriveRouteQuery : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Java.Lang.ICloneable {

			/// <summary>
			/// Cached callback delegates, one for each Java method a managed subclass can override,
			/// including the Parcelable and Cloneable members. Each field starts null and is filled
			/// by its builder the first time the runtime asks for it.
			/// </summary>
			static Delegate cb_getCarType;
			static Delegate cb_setCarType_I;
			static Delegate cb_getExclude;
			static Delegate cb_setExclude_Ljava_lang_String_;
			static Delegate cb_getFromAndTo;
			static Delegate cb_hasAvoidRoad;
			static Delegate cb_hasAvoidpolygons;
			static Delegate cb_hasPassPoint;
			static Delegate cb_getMode;
			static Delegate cb_getNewEnergy;
			static Delegate cb_setNewEnergy_Lcom_amap_api_services_route_RouteSearchV2_NewEnergy_;
			static Delegate cb_getPassedByPoints;
			static Delegate cb_getPassedPointStr;
			static Delegate cb_getShowFields;
			static Delegate cb_setShowFields_I;
			static Delegate cb_isUseFerry;
			static Delegate cb_setUseFerry_Z;
			static Delegate cb_clone;
			static Delegate cb_describeContents;
			static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Supplies this class's member table to the base Java.Lang.Object code, so JNI
				// lookups resolve against DriveRouteQuery's Java class rather than a base class.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The Java class handle of the bound type, read from the same member table.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type that the member table was created for.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when an existing Java object is wrapped, for example by GetObject on a
			/// reference returned from Java. The transfer value says whether this wrapper takes
			/// ownership of javaReference.
			/// </summary>
			protected DriveRouteQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			internal static IntPtr class_ref {
				get {
					// The JNI class reference for this type, exposed for other binding code in the
					// assembly.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}


			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/constructor[@name='RouteSearchV2.DriveRouteQuery' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe DriveRouteQuery () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle is already set when Java created the object and the runtime is now
				// building its managed peer. In that case no second Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				// Selects the Java constructor with no parameters.
				var __id = "()V";

				// Starts creating the Java object for the runtime type of this, which may be a
				// managed subclass rather than DriveRouteQuery itself.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
				// Binds the handle between the start and finish calls, so that if the Java
				// constructor calls an overridden method, the callback finds this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction. The signature and arguments passed here must be the same
				// as those given to StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			[Register ("CREATOR")]
			public static global::Android.OS.IParcelableCreator Creator {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/field[@name='CREATOR']"
				get {
					// Reads the static CREATOR field through JNI on every access and wraps it as
					// IParcelableCreator. Android's Parcelable mechanism uses this creator to
					// rebuild DriveRouteQuery instances from a Parcel.
					return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/constructor[@name='RouteSearchV2.DriveRouteQuery' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
			[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
			public unsafe DriveRouteQuery (global::Android.OS.Parcel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when the Java object already exists, as in the no-argument
				// constructor.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Parcel is passed to Java as a null reference. Otherwise the Parcel's
					// own handle is lent for the call.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

					var __id = "(Landroid/os/Parcel;)V";

					// Creates the Java object through the Parcel constructor, then binds and
					// finishes it in the same order as the no-argument constructor.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the Parcel wrapper reachable until the Java constructor has returned.
					global::System.GC.KeepAlive (p0);
				}
			}

			[Register (".ctor", "(Lcom/amap/api/services/route/RouteSearchV2$FromAndTo;Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;Ljava/util/List;Ljava/util/List;Ljava/lang/String;)V", "")]
			public unsafe DriveRouteQuery (global::Com.Amap.Api.Services.Route.RouteSearchV2.FromAndTo p0, global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy p1, global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Core.LatLonPoint> p2, global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Core.LatLonPoint>> p3, string p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// The list and string arguments become new local references before the try block,
				// so the finally block can delete all three even if construction throws.
				IntPtr native_p2 = global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Core.LatLonPoint>.ToLocalJniHandle (p2);
				// Converts a list whose elements are themselves lists of LatLonPoint, to match the
				// second java.util.List parameter in the signature.
				IntPtr native_p3 = global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Core.LatLonPoint>>.ToLocalJniHandle (p3);
				// Creates a Java string for the last constructor parameter.
				IntPtr native_p4 = JNIEnv.NewString (p4);
				try {
					// Five slots, filled in the same order as the parameters in the JNI signature
					// below.
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					// The FromAndTo and DrivingStrategy wrappers lend their existing handles, so
					// only the converted p2, p3 and p4 need releasing afterwards.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					__args [2] = new JniArgumentValue (native_p2);
					__args [3] = new JniArgumentValue (native_p3);
					__args [4] = new JniArgumentValue (native_p4);

					var __id = "(Lcom/amap/api/services/route/RouteSearchV2$FromAndTo;Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;Ljava/util/List;Ljava/util/List;Ljava/lang/String;)V";

					var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Deletes only the references this constructor created. The handles of p0 and
					// p1 stay owned by their wrappers.
					JNIEnv.DeleteLocalRef (native_p2);
					JNIEnv.DeleteLocalRef (native_p3);
					JNIEnv.DeleteLocalRef (native_p4);
					// Keeps the wrapper and list arguments reachable until the Java constructor
					// has returned and their handles are no longer in use.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
					global::System.GC.KeepAlive (p2);
					global::System.GC.KeepAlive (p3);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='getAvoidRoad' and count(parameter)=0]"
			public virtual unsafe string AvoidRoad {
				// Read-only here: only the Java getter is bound.
				[global::Android.Runtime.Register ("getAvoidRoad", "()Ljava/lang/String;", "GetGetAvoidRoadHandler")]
				get {
					const string __id = "getAvoidRoad.()Ljava/lang/String;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string result to a managed string and releases the local
				// reference. A null Java string yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache for the getAvoidRoad callback delegate. It is filled on first request by the
			/// builder that follows.
			/// </summary>
			static Delegate cb_getAvoidRoad;
#pragma warning disable 0169
			static Delegate GetGetAvoidRoadHandler ()
			{
				if (cb_getAvoidRoad == null)
					cb_getAvoidRoad = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAvoidRoad);
				return cb_getAvoidRoad;
			}

			static IntPtr n_GetAvoidRoad (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Gives the Java caller a new string reference built from the managed override's
				// value.
				return JNIEnv.NewString (__this.AvoidRoad);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='getAvoidpolygons' and count(parameter)=0]"
			public virtual unsafe global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Core.LatLonPoint>> Avoidpolygons {
				// Exposes the Java list of point lists as nested ILists.
				[global::Android.Runtime.Register ("getAvoidpolygons", "()Ljava/util/List;", "GetGetAvoidpolygonsHandler")]
				get {
					const string __id = "getAvoidpolygons.()Ljava/util/List;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes ownership of the returned list reference and wraps it, with an element
				// type of IList of LatLonPoint.
				return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Core.LatLonPoint>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getAvoidpolygons;
#pragma warning disable 0169
			static Delegate GetGetAvoidpolygonsHandler ()
			{
				if (cb_getAvoidpolygons == null)
					cb_getAvoidpolygons = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAvoidpolygons);
				return cb_getAvoidpolygons;
			}

			static IntPtr n_GetAvoidpolygons (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the managed override's nested lists into a Java list reference for the
				// caller.
				return global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Core.LatLonPoint>>.ToLocalJniHandle (__this.Avoidpolygons);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the getAvoidpolygonsStr callback delegate, built on first request like the
			/// others.
			/// </summary>
			static Delegate cb_getAvoidpolygonsStr;
#pragma warning disable 0169
			static Delegate GetGetAvoidpolygonsStrHandler ()
			{
				if (cb_getAvoidpolygonsStr == null)
					cb_getAvoidpolygonsStr = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAvoidpolygonsStr);
				return cb_getAvoidpolygonsStr;
			}

			static IntPtr n_GetAvoidpolygonsStr (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the managed AvoidpolygonsStr property and returns it to Java as a new
				// string local reference.
				return JNIEnv.NewString (__this.AvoidpolygonsStr);
			}
#pragma warning restore 0169

		}
	}
}
