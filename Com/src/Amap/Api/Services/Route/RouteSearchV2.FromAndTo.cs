/*
 * Wraps Java route-search types so .NET code can use them through JNI. NewEnergy forwards each
 * property and BuildParam to the matching Java getter, setter or method on its Java object, and
 * keeps nothing on the managed side. Each member also has an n_ callback and a cached handler
 * delegate, so Java calls can reach managed overrides. For the plan-search listener there are two
 * paths. An invoker wraps a listener object that Java implements and calls it through a cached
 * method ID. An implementor is a Java-visible object that turns each Java callback into a .NET
 * event carrying RoutePlanSearchEventArgs. Every wrapper must hold a live Java handle before any
 * of its members are called.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Services.Route {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']"
	public partial class RouteSearchV2 : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.FromAndTo']"
		public partial class FromAndTo : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Java.Lang.ICloneable {
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']"
		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$NewEnergy", DoNotGenerateAcw=true)]
		public class NewEnergy : global::Java.Lang.Object {
			/// <summary>
			/// Per-class JNI member table keyed by the Java class name. Every property and method
			/// below finds its Java method through it by a "name.signature" id, so both strings
			/// must match the Java class exactly or the lookup fails at run time.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/RouteSearchV2$NewEnergy", typeof (NewEnergy));

			/// <summary>
			/// Raw jclass handle of NewEnergy, resolved through _members, for internal code that
			/// needs the class itself.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returning the static table makes member lookups for this instance use NewEnergy's
			/// Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The runtime reads ThresholdClass and ThresholdType to tell whether an instance is
			/// exactly this type or a managed subclass when it chooses virtual or nonvirtual
			/// dispatch into Java.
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
			/// Wraps an existing Java reference. transfer decides whether this wrapper takes over
			/// that reference and later releases it, or leaves it with the caller.
			/// </summary>
			protected NewEnergy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/constructor[@name='RouteSearchV2.NewEnergy' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe NewEnergy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// The base was given a zero handle, so normally no Java object exists yet. If a
				// handle is already attached, for example when Java created the object and
				// activated this peer, the constructor stops here so a second Java object is not
				// created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// The runtime type is passed so that, for a managed subclass, the Java class
				// registered for that subclass is instantiated instead of the plain NewEnergy
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The new local reference is handed to this peer, which takes ownership of it, so
				// no separate DeleteLocalRef is needed.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java ()V constructor once the handle is set. Java methods called before
				// this point would act on an object that is not yet constructed.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Holds the Java-to-managed bridge for getArrivingPercent, built on first request and
			/// then reused.
			/// </summary>
			static Delegate cb_getArrivingPercent;
#pragma warning disable 0169
			/// <summary>
			/// Named in the getter's Register attribute. The runtime calls it when a managed
			/// subclass is registered with Java, so Java calls to getArrivingPercent reach the
			/// managed property, and CreateDelegate wraps the target so managed exceptions are
			/// passed back to Java.
			/// </summary>
			static Delegate GetGetArrivingPercentHandler ()
			{
				// There is no lock. Two threads may each build a delegate, but both wrap the same
				// method, so whichever is stored works.
				if (cb_getArrivingPercent == null)
					cb_getArrivingPercent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetArrivingPercent);
				return cb_getArrivingPercent;
			}

			/// <summary>
			/// Entry point from Java. It finds the managed peer for the Java object without taking
			/// ownership of the reference, then reads the property: an override runs managed code,
			/// otherwise the read goes back into Java.
			/// </summary>
			static float n_GetArrivingPercent (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ArrivingPercent;
			}
#pragma warning restore 0169

			static Delegate cb_setArrivingPercent_F;
#pragma warning disable 0169
			static Delegate GetSetArrivingPercent_FHandler ()
			{
				if (cb_setArrivingPercent_F == null)
					cb_setArrivingPercent_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetArrivingPercent_F);
				return cb_setArrivingPercent_F;
			}

			/// <summary>
			/// A float arrives as a plain value, so only the receiver needs a lookup before
			/// assignment.
			/// </summary>
			static void n_SetArrivingPercent_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ArrivingPercent = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// The value is held only on the Java object. Reads return whatever Java holds, and
			/// there is no managed cache or range check here.
			/// </summary>
			public virtual unsafe float ArrivingPercent {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='getArrivingPercent' and count(parameter)=0]"
				[Register ("getArrivingPercent", "()F", "GetGetArrivingPercentHandler")]
				get {
					const string __id = "getArrivingPercent.()F";
			
					// Calls the Java float getter, with virtual or nonvirtual dispatch chosen by
					// comparing the instance's type with the threshold type.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='setArrivingPercent' and count(parameter)=1 and parameter[1][@type='float']]"
				[Register ("setArrivingPercent", "(F)V", "GetSetArrivingPercent_FHandler")]
				set {
					const string __id = "setArrivingPercent.(F)V";

					// A one-element argument array on the stack, valid only for this call;
					// stackalloc is why the accessor is marked unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// The CustomCostMode bridge follows the ArrivingPercent pattern, but it carries object
			/// references instead of floats.
			/// </summary>
			static Delegate cb_getCustomCostMode;
#pragma warning disable 0169
			static Delegate GetGetCustomCostModeHandler ()
			{
				if (cb_getCustomCostMode == null)
					cb_getCustomCostMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomCostMode);
				return cb_getCustomCostMode;
			}

			/// <summary>
			/// Turns the managed result into a new local JNI reference, which Java receives as the
			/// return value.
			/// </summary>
			static IntPtr n_GetCustomCostMode (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CustomCostMode);
			}
#pragma warning restore 0169

			static Delegate cb_setCustomCostMode_Lcom_amap_api_services_route_RouteSearchV2_CustomCostMode_;
#pragma warning disable 0169
			static Delegate GetSetCustomCostMode_Lcom_amap_api_services_route_RouteSearchV2_CustomCostMode_Handler ()
			{
				if (cb_setCustomCostMode_Lcom_amap_api_services_route_RouteSearchV2_CustomCostMode_ == null)
					cb_setCustomCostMode_Lcom_amap_api_services_route_RouteSearchV2_CustomCostMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustomCostMode_Lcom_amap_api_services_route_RouteSearchV2_CustomCostMode_);
				return cb_setCustomCostMode_Lcom_amap_api_services_route_RouteSearchV2_CustomCostMode_;
			}

			static void n_SetCustomCostMode_Lcom_amap_api_services_route_RouteSearchV2_CustomCostMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument is wrapped without taking ownership, because Java still owns the
				// references it passes into a callback.
				global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.CustomCostMode = p0;
			}
#pragma warning restore 0169

			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode CustomCostMode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='getCustomCostMode' and count(parameter)=0]"
				[Register ("getCustomCostMode", "()Lcom/amap/api/services/route/RouteSearchV2$CustomCostMode;", "GetGetCustomCostModeHandler")]
				get {
					const string __id = "getCustomCostMode.()Lcom/amap/api/services/route/RouteSearchV2$CustomCostMode;";
			
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject takes over the local reference returned by the call. A null Java
					// result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.CustomCostMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='setCustomCostMode' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.route.RouteSearchV2.CustomCostMode']]"
				[Register ("setCustomCostMode", "(Lcom/amap/api/services/route/RouteSearchV2$CustomCostMode;)V", "GetSetCustomCostMode_Lcom_amap_api_services_route_RouteSearchV2_CustomCostMode_Handler")]
				set {
					const string __id = "setCustomCostMode.(Lcom/amap/api/services/route/RouteSearchV2$CustomCostMode;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// null is sent as a zero handle, which Java receives as null.
						__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Only the raw handle is in the argument array. This keeps value reachable
						// until the Java call returns, so its peer cannot be collected and its
						// reference released during the call.
						GC.KeepAlive (value);
					}
				}
			}

			static Delegate cb_getKey;
#pragma warning disable 0169
			static Delegate GetGetKeyHandler ()
			{
				if (cb_getKey == null)
					cb_getKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKey);
				return cb_getKey;
			}

			static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Java expects a jstring, so the managed string is copied into a new Java string
				// whose local reference goes back to Java.
				return JNIEnv.NewString (__this.Key);
			}
#pragma warning restore 0169

			static Delegate cb_setKey_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetKey_Ljava_lang_String_Handler ()
			{
				if (cb_setKey_Ljava_lang_String_ == null)
					cb_setKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKey_Ljava_lang_String_);
				return cb_setKey_Ljava_lang_String_;
			}

			static void n_SetKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a managed string. DoNotTransfer leaves the argument
				// reference owned by Java.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Key = p0;
			}
#pragma warning restore 0169

			public virtual unsafe string Key {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='getKey' and count(parameter)=0]"
				[Register ("getKey", "()Ljava/lang/String;", "GetGetKeyHandler")]
				get {
					const string __id = "getKey.()Ljava/lang/String;";
			
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the returned Java string and releases its local reference. A null
					// Java string becomes null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='setKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setKey", "(Ljava/lang/String;)V", "GetSetKey_Ljava_lang_String_Handler")]
				set {
					const string __id = "setKey.(Ljava/lang/String;)V";

					// The Java copy of value is made before the try block, so if creating it fails
					// there is nothing to delete.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Frees the local reference even when the Java call throws, so repeated
						// sets, for example in a loop, do not fill the JNI local reference table.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// LeavingPercent repeats the ArrivingPercent scheme for getLeavingPercent and
			/// setLeavingPercent, including the lazily cached bridge delegates.
			/// </summary>
			static Delegate cb_getLeavingPercent;
#pragma warning disable 0169
			static Delegate GetGetLeavingPercentHandler ()
			{
				if (cb_getLeavingPercent == null)
					cb_getLeavingPercent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetLeavingPercent);
				return cb_getLeavingPercent;
			}

			static float n_GetLeavingPercent (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.LeavingPercent;
			}
#pragma warning restore 0169

			static Delegate cb_setLeavingPercent_F;
#pragma warning disable 0169
			static Delegate GetSetLeavingPercent_FHandler ()
			{
				if (cb_setLeavingPercent_F == null)
					cb_setLeavingPercent_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetLeavingPercent_F);
				return cb_setLeavingPercent_F;
			}

			static void n_SetLeavingPercent_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.LeavingPercent = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Stored only on the Java object, like ArrivingPercent, with no check on the float
			/// passed in.
			/// </summary>
			public virtual unsafe float LeavingPercent {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='getLeavingPercent' and count(parameter)=0]"
				[Register ("getLeavingPercent", "()F", "GetGetLeavingPercentHandler")]
				get {
					const string __id = "getLeavingPercent.()F";
			
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='setLeavingPercent' and count(parameter)=1 and parameter[1][@type='float']]"
				[Register ("setLeavingPercent", "(F)V", "GetSetLeavingPercent_FHandler")]
				set {
					const string __id = "setLeavingPercent.(F)V";

					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Bridge for getLoad. Its n_ callback lets Java reach a managed override of Load.
			/// </summary>
			static Delegate cb_getLoad;
#pragma warning disable 0169
			static Delegate GetGetLoadHandler ()
			{
				if (cb_getLoad == null)
					cb_getLoad = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetLoad);
				return cb_getLoad;
			}

			static float n_GetLoad (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Load;
			}
#pragma warning restore 0169

			static Delegate cb_setLoad_F;
#pragma warning disable 0169
			static Delegate GetSetLoad_FHandler ()
			{
				if (cb_setLoad_F == null)
					cb_setLoad_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetLoad_F);
				return cb_setLoad_F;
			}

			static void n_SetLoad_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Load = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Uses the same float getter/setter forwarding as ArrivingPercent, bound to the Java
			/// getLoad and setLoad methods.
			/// </summary>
			public virtual unsafe float Load {
				[Register ("getLoad", "()F", "GetGetLoadHandler")]
				get {
					const string __id = "getLoad.()F";
			
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				}
				[Register ("setLoad", "(F)V", "GetSetLoad_FHandler")]
				set {
					const string __id = "setLoad.(F)V";

					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Bridge delegates for MaxVehicleCharge, built on first registration and then reused.
			/// </summary>
			static Delegate cb_getMaxVehicleCharge;
#pragma warning disable 0169
			static Delegate GetGetMaxVehicleChargeHandler ()
			{
				if (cb_getMaxVehicleCharge == null)
					cb_getMaxVehicleCharge = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetMaxVehicleCharge);
				return cb_getMaxVehicleCharge;
			}

			static float n_GetMaxVehicleCharge (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.MaxVehicleCharge;
			}
#pragma warning restore 0169

			static Delegate cb_setMaxVehicleCharge_F;
#pragma warning disable 0169
			static Delegate GetSetMaxVehicleCharge_FHandler ()
			{
				if (cb_setMaxVehicleCharge_F == null)
					cb_setMaxVehicleCharge_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetMaxVehicleCharge_F);
				return cb_setMaxVehicleCharge_F;
			}

			static void n_SetMaxVehicleCharge_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.MaxVehicleCharge = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// A float passed straight through to setMaxVehicleCharge. Nothing here compares it
			/// with VehicleCharge or limits its range.
			/// </summary>
			public virtual unsafe float MaxVehicleCharge {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='getMaxVehicleCharge' and count(parameter)=0]"
				[Register ("getMaxVehicleCharge", "()F", "GetGetMaxVehicleChargeHandler")]
				get {
					const string __id = "getMaxVehicleCharge.()F";
			
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='setMaxVehicleCharge' and count(parameter)=1 and parameter[1][@type='float']]"
				[Register ("setMaxVehicleCharge", "(F)V", "GetSetMaxVehicleCharge_FHandler")]
				set {
					const string __id = "setMaxVehicleCharge.(F)V";

					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Bridge delegates for VehicleCharge, following the same lazy pattern.
			/// </summary>
			static Delegate cb_getVehicleCharge;
#pragma warning disable 0169
			static Delegate GetGetVehicleChargeHandler ()
			{
				if (cb_getVehicleCharge == null)
					cb_getVehicleCharge = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetVehicleCharge);
				return cb_getVehicleCharge;
			}

			static float n_GetVehicleCharge (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.VehicleCharge;
			}
#pragma warning restore 0169

			static Delegate cb_setVehicleCharge_F;
#pragma warning disable 0169
			static Delegate GetSetVehicleCharge_FHandler ()
			{
				if (cb_setVehicleCharge_F == null)
					cb_setVehicleCharge_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetVehicleCharge_F);
				return cb_setVehicleCharge_F;
			}

			static void n_SetVehicleCharge_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.VehicleCharge = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards to getVehicleCharge and setVehicleCharge on the Java object, with no
			/// managed copy of the value.
			/// </summary>
			public virtual unsafe float VehicleCharge {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='getVehicleCharge' and count(parameter)=0]"
				[Register ("getVehicleCharge", "()F", "GetGetVehicleChargeHandler")]
				get {
					const string __id = "getVehicleCharge.()F";
			
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='setVehicleCharge' and count(parameter)=1 and parameter[1][@type='float']]"
				[Register ("setVehicleCharge", "(F)V", "GetSetVehicleCharge_FHandler")]
				set {
					const string __id = "setVehicleCharge.(F)V";

					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Bridge delegate for buildParam, so Java can reach a managed override.
			/// </summary>
			static Delegate cb_buildParam;
#pragma warning disable 0169
			static Delegate GetBuildParamHandler ()
			{
				if (cb_buildParam == null)
					cb_buildParam = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BuildParam);
				return cb_buildParam;
			}

			/// <summary>
			/// Lets Java call an overridden BuildParam. The managed result is converted into a new
			/// Java string and returned to the caller.
			/// </summary>
			static IntPtr n_BuildParam (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.BuildParam ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.NewEnergy']/method[@name='buildParam' and count(parameter)=0]"
			[global::Android.Runtime.Register ("buildParam", "()Ljava/lang/String;", "GetBuildParamHandler")]
			public virtual unsafe string BuildParam ()
			{
				// The string comes entirely from the Java implementation. Nothing here builds,
				// caches or checks it.
				const string __id = "buildParam.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.services.route']/interface[@name='RouteSearchV2.OnRoutePlanSearchListener']"
		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$OnRoutePlanSearchListener", DoNotGenerateAcw=true)]
		internal class IOnRoutePlanSearchListenerInvoker : global::Java.Lang.Object, IOnRoutePlanSearchListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// Here _members names the Java interface, not a class, so the concrete class of the
			/// wrapped object is kept separately in class_ref.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/RouteSearchV2$OnRoutePlanSearchListener", typeof (IOnRoutePlanSearchListenerInvoker));

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped listener. It is taken in
			/// the constructor, released in Dispose, and method IDs are looked up against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Java interface, used by Validate for the instance-of check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the listener's own class instead of the interface, because the wrapped
				// object can be any Java class that implements it.
				get { return class_ref; }
			}
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the base GetObject so callers get an interface-typed peer for a handle.
			/// transfer decides who releases the reference.
			/// </summary>
			public static new IOnRoutePlanSearchListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnRoutePlanSearchListener> (handle, transfer);
			}
			/// <summary>
			/// Runs before the base constructor stores the handle. A reference to an object that
			/// does not implement the Java listener interface throws InvalidCastException naming
			/// both types, instead of producing a wrapper whose calls fail later.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.amap.api.services.route.RouteSearchV2.OnRoutePlanSearchListener"));
				return handle;
			}
			/// <summary>
			/// Releases the class global reference once and zeroes it, so a repeated Dispose skips
			/// it, then lets the base release the object reference.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
			public IOnRoutePlanSearchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one because
				// the invoker outlives the current JNI frame, and the local reference is freed
				// immediately.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Bridge for managed listener implementations. It is built once and lets Java calls to
			/// onDriveRoutePlanSearched reach their managed method.
			/// </summary>
			static Delegate cb_onDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_I;
#pragma warning disable 0169
			static Delegate GetOnDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_IHandler ()
			{
				if (cb_onDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_I == null)
					cb_onDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_I);
				return cb_onDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_I;
			}

			/// <summary>
			/// Entry from Java. It resolves the managed listener and the result object, taking
			/// ownership of neither reference, and passes the int argument through unchanged.
			/// </summary>
			static void n_OnDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRoutePlanSearchListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRoutePlanSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Amap.Api.Services.Route.DriveRoutePlanResult p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRoutePlanResult> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDriveRoutePlanSearched (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker on the first call and looked up on the concrete class
			/// in class_ref. Zero means it has not been resolved yet.
			/// </summary>
			IntPtr id_onDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_I;
			public unsafe void OnDriveRoutePlanSearched (global::Com.Amap.Api.Services.Route.DriveRoutePlanResult p0, int p1)
			{
				if (id_onDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_I == IntPtr.Zero)
					id_onDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_I = JNIEnv.GetMethodID (class_ref, "onDriveRoutePlanSearched", "(Lcom/amap/api/services/route/DriveRoutePlanResult;I)V");
				JValue* __args = stackalloc JValue [2];
				// A null result is sent as a zero handle. The int goes as the second JValue, in
				// the Java parameter order.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				// Calls the Java listener directly through JNI, with no virtual or nonvirtual
				// choice, because the target is always the Java object.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_I, __args);
			}
		}

		/// <summary>
		/// Carries the two callback arguments so a .NET EventHandler can receive them. Both values
		/// are fixed at construction, and P0 and P1 keep the Java parameter order.
		/// </summary>
		public  class RoutePlanSearchEventArgs : global::System.EventArgs {
			private DriveRoutePlanResult p0;
			private int p1;
			public RoutePlanSearchEventArgs (DriveRoutePlanResult p0, int p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public DriveRoutePlanResult P0 {
				get { return p0; }
			}
			public int P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Java-visible listener. An instance of it can be passed to Java, and each
		/// onDriveRoutePlanSearched call from Java becomes a Handler invocation with the stored
		/// sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/amap/api/services/route/RouteSearchV2_OnRoutePlanSearchListenerImplementor")]
		internal sealed class IOnRoutePlanSearchListenerImplementor : global::Java.Lang.Object, IOnRoutePlanSearchListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// Reported as the sender of every raised event. It is set once in the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// Public multicast delegate field that subscribers add to and remove from directly.
			/// __IsEmpty reads it to tell whether anyone is still listening.
			/// </summary>
			public EventHandler<RoutePlanSearchEventArgs> Handler;

			/// <summary>
			/// StartCreateInstance creates the Java object of the implementor class and hands its
			/// local reference to the base. FinishCreateInstance then runs its ()V constructor, so
			/// the Java object exists before sender is stored.
			/// </summary>
			public IOnRoutePlanSearchListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/amap/api/services/route/RouteSearchV2_OnRoutePlanSearchListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnDriveRoutePlanSearched (global::Com.Amap.Api.Services.Route.DriveRoutePlanResult p0, int p1)
			{
				// The field is copied first, so an unsubscribe on another thread between the check
				// and the call cannot cause a NullReferenceException.
				var __h = Handler;
				// With no subscriber, the callback from Java is dropped without raising anything.
				if (__h != null)
					__h (sender, new RoutePlanSearchEventArgs (p0, p1));
			}

			/// <summary>
			/// Returns true once every handler has been removed. value is dereferenced, so it must
			/// not be null.
			/// </summary>
			internal static bool __IsEmpty (IOnRoutePlanSearchListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.services.route']/interface[@name='RouteSearchV2.OnRouteSearchListener']"
		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$OnRouteSearchListener", DoNotGenerateAcw=true)]
		internal partial class IOnRouteSearchListenerInvoker : global::Java.Lang.Object, IOnRouteSearchListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// Returned as ThresholdClass, in the same way as the class_ref of
			/// IOnRoutePlanSearchListenerInvoker.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Java class resolved from _members, the per-type member table this
			/// invoker uses.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the base GetObject so a handle is wrapped as IOnRouteSearchListener. transfer
			/// decides who releases the reference.
			/// </summary>
			public static new IOnRouteSearchListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnRouteSearchListener> (handle, transfer);
			}

			/// <summary>
			/// Static delegate slots and per-instance method-ID slots for four route kinds (bus,
			/// drive, ride, walk), one pair each, following the same scheme as the drive-plan
			/// callback above.
			/// </summary>
			static Delegate cb_onBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_I;

			IntPtr id_onBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_I;

			static Delegate cb_onDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_I;

			IntPtr id_onDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_I;

			static Delegate cb_onRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_I;

			IntPtr id_onRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_I;

			static Delegate cb_onWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_I;

			IntPtr id_onWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_I;
		}
	}
}
