/*
 * Lets managed code read and change a Java driving route query, and reach the Java
 * driving-strategy enum constants, over JNI. Each managed property or method on DriveRouteQuery
 * forwards to the matching Java getter, setter or method through the shared _members table,
 * converting strings, lists and object references between the two runtimes on the way. In the
 * other direction, each static Get...Handler builds and caches a delegate around an n_ method.
 * When Java calls a registered method on one of these objects, it lands in that n_ method, which
 * finds the managed wrapper and calls the virtual managed member, so a managed override decides
 * the result. No value is cached in managed code: every property read or write is a fresh JNI
 * call, and DrivingStrategy also reads each enum constant from its Java static field on every
 * access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Services.Route {

	public partial class RouteSearchV2 : global::Java.Lang.Object {

		public partial class DriveRouteQuery : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Java.Lang.ICloneable {

			/// <summary>
			/// Binds this wrapper to the Java class named by the JNI path, where $ marks the nested
			/// class. Every __id below is resolved against this table as "javaName.signature", so
			/// if a Java method is renamed or its parameter or return types change, the matching
			/// string here must change too, or the lookup fails the first time that member is used.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/RouteSearchV2$DriveRouteQuery", typeof (DriveRouteQuery));

			/// <summary>
			/// Read-only here: no setter is bound, so this text can only change through the Java
			/// object itself.
			/// </summary>
			public virtual unsafe string AvoidpolygonsStr {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='getAvoidpolygonsStr' and count(parameter)=0]"
				[Register ("getAvoidpolygonsStr", "()Ljava/lang/String;", "GetGetAvoidpolygonsStrHandler")]
				get {
					// The signature ()Ljava/lang/String; means no arguments and a java.lang.String
					// result.
					const string __id = "getAvoidpolygonsStr.()Ljava/lang/String;";
					// The call returns a local object reference owned by this method until it is
					// handed on.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString take over that local reference, copy the
					// text into a .NET string and release the reference; a null Java string comes
					// back as null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Named as the third argument of the Register attribute on CarType's getter. When
			/// native methods are registered for a managed subclass, this supplies the callback
			/// Java uses for getCarType. The delegate is built once and then reused from
			/// cb_getCarType.
			/// </summary>
			static Delegate GetGetCarTypeHandler ()
			{
				// Lazy creation: the first request builds the delegate and later requests return
				// the cached one. CreateDelegate wraps n_GetCarType in the runtime's handling for
				// calls that arrive from Java.
				if (cb_getCarType == null)
					cb_getCarType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCarType));
				return cb_getCarType;
			}

			/// <summary>
			/// Target of Java calls to getCarType. _JniMarshal_PP_I describes two pointer
			/// arguments, the JNI environment and the Java this, plus an int result.
			/// </summary>
			static int n_GetCarType (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the reference to the Java object belongs to the Java
				// caller for the length of the call. GetObject only finds or creates the managed
				// wrapper and must not free that reference.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reading through the virtual property means a managed override of CarType
				// supplies the value Java receives.
				return __this.CarType;
			}

			/// <summary>
			/// Registered for setCarType. It follows the same lazy, cached pattern as the getter
			/// handler, using a delegate type with an added int parameter and no result.
			/// </summary>
			static Delegate GetSetCarType_IHandler ()
			{
				if (cb_setCarType_I == null)
					cb_setCarType_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetCarType_I));
				return cb_setCarType_I;
			}

			/// <summary>
			/// p0 comes straight from Java as an int and is passed on without any check, so every
			/// int value, including negative ones, reaches the managed setter.
			/// </summary>
			static void n_SetCarType_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.CarType = p0;
			}

			/// <summary>
			/// Each get and set is a separate JNI call into the Java object. Reading right after a
			/// write returns whatever the Java getter reports, which need not be the value that was
			/// written.
			/// </summary>
			public virtual unsafe int CarType {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='getCarType' and count(parameter)=0]"
				[Register ("getCarType", "()I", "GetGetCarTypeHandler")]
				get {
					// ()I: no arguments and a Java int result, which maps to a 32-bit C# int.
					const string __id = "getCarType.()I";
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='setCarType' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setCarType", "(I)V", "GetSetCarType_IHandler")]
				set {
					const string __id = "setCarType.(I)V";
					// A single argument slot is allocated on the stack for the call. This stack
					// allocation is why the property is declared unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Returns only after the Java setter has run, so an exception thrown by
					// setCarType surfaces here, in the caller.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback factory for getExclude. _JniMarshal_PP_L marks a reference result, which is
			/// the string handle handed back to Java.
			/// </summary>
			static Delegate GetGetExcludeHandler ()
			{
				if (cb_getExclude == null)
					cb_getExclude = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetExclude));
				return cb_getExclude;
			}

			static IntPtr n_GetExclude (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString creates a new Java string as a local reference and returns it as the
				// callback's result. The reference goes to Java, so it is not deleted here.
				return JNIEnv.NewString (__this.Exclude);
			}

			static Delegate GetSetExclude_Ljava_lang_String_Handler ()
			{
				if (cb_setExclude_Ljava_lang_String_ == null)
					cb_setExclude_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetExclude_Ljava_lang_String_));
				return cb_setExclude_Ljava_lang_String_;
			}

			/// <summary>
			/// Target of Java calls to setExclude. Both the Java this and the string argument
			/// arrive as raw handles owned by the caller.
			/// </summary>
			static void n_SetExclude_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The string handle belongs to the Java caller, so it is read with DoNotTransfer:
				// its text is copied into a managed string and the handle is left open.
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Exclude = p0;
			}

			/// <summary>
			/// Exclude is exchanged as a plain string in both directions. Any format inside the
			/// text is left to the Java side, and the wrapper does not check it.
			/// </summary>
			public virtual unsafe string Exclude {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='getExclude' and count(parameter)=0]"
				[Register ("getExclude", "()Ljava/lang/String;", "GetGetExcludeHandler")]
				get {
					const string __id = "getExclude.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='setExclude' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setExclude", "(Ljava/lang/String;)V", "GetSetExclude_Ljava_lang_String_Handler")]
				set {
					const string __id = "setExclude.(Ljava/lang/String;)V";
					// native_value is a local reference owned by this setter. The finally block
					// deletes it whether or not the Java call throws, so repeated sets do not fill
					// the thread's table of local references.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Callback factory for getFromAndTo. It is only reached when Java calls that method on
			/// a managed subclass.
			/// </summary>
			static Delegate GetGetFromAndToHandler ()
			{
				if (cb_getFromAndTo == null)
					cb_getFromAndTo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetFromAndTo));
				return cb_getFromAndTo;
			}

			static IntPtr n_GetFromAndTo (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle returns a local reference to the Java object behind the managed
				// FromAndTo, and the Java caller receives it as the result.
				return JNIEnv.ToLocalJniHandle (__this.FromAndTo);
			}

			/// <summary>
			/// Read-only here: the start and end of the query are set on the Java side, and this
			/// getter only reports them.
			/// </summary>
			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.FromAndTo FromAndTo {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='getFromAndTo' and count(parameter)=0]"
				[Register ("getFromAndTo", "()Lcom/amap/api/services/route/RouteSearchV2$FromAndTo;", "GetGetFromAndToHandler")]
				get {
					const string __id = "getFromAndTo.()Lcom/amap/api/services/route/RouteSearchV2$FromAndTo;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The result is wrapped as the managed FromAndTo type. TransferLocalRef lets
					// the wrapper take over the local reference that the call returned.
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.FromAndTo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// _JniMarshal_PP_Z describes a boolean result, which JNI passes as a jboolean.
			/// </summary>
			static Delegate GetHasAvoidRoadHandler ()
			{
				if (cb_hasAvoidRoad == null)
					cb_hasAvoidRoad = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_HasAvoidRoad));
				return cb_hasAvoidRoad;
			}

			static bool n_HasAvoidRoad (IntPtr jnienv, IntPtr native__this)
			{
				// The Java caller keeps ownership of its reference, as in the other callbacks
				// here.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasAvoidRoad;
			}

			/// <summary>
			/// A yes/no query answered by the Java object on every read. There is no setter, so the
			/// managed side cannot force this value.
			/// </summary>
			public virtual unsafe bool HasAvoidRoad {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='hasAvoidRoad' and count(parameter)=0]"
				[Register ("hasAvoidRoad", "()Z", "GetHasAvoidRoadHandler")]
				get {
					const string __id = "hasAvoidRoad.()Z";
					// ()Z: no arguments and a Java boolean result.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			/// <summary>
			/// Callback factory for hasAvoidpolygons. It mirrors the hasAvoidRoad handler and
			/// caches its delegate in cb_hasAvoidpolygons.
			/// </summary>
			static Delegate GetHasAvoidpolygonsHandler ()
			{
				if (cb_hasAvoidpolygons == null)
					cb_hasAvoidpolygons = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_HasAvoidpolygons));
				return cb_hasAvoidpolygons;
			}

			static bool n_HasAvoidpolygons (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasAvoidpolygons;
			}

			/// <summary>
			/// Java's own getter answers this on each read. It sits next to AvoidpolygonsStr, and
			/// the two are read independently, with no check here that they agree.
			/// </summary>
			public virtual unsafe bool HasAvoidpolygons {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='hasAvoidpolygons' and count(parameter)=0]"
				[Register ("hasAvoidpolygons", "()Z", "GetHasAvoidpolygonsHandler")]
				get {
					const string __id = "hasAvoidpolygons.()Z";
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			/// <summary>
			/// Callback factory for hasPassPoint, cached in cb_hasPassPoint after the first
			/// request.
			/// </summary>
			static Delegate GetHasPassPointHandler ()
			{
				if (cb_hasPassPoint == null)
					cb_hasPassPoint = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_HasPassPoint));
				return cb_hasPassPoint;
			}

			static bool n_HasPassPoint (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.HasPassPoint;
			}

			/// <summary>
			/// Asked of the Java object each time. PassedByPoints and PassedPointStr are separate
			/// reads, and nothing here keeps them in step with this flag.
			/// </summary>
			public virtual unsafe bool HasPassPoint {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='hasPassPoint' and count(parameter)=0]"
				[Register ("hasPassPoint", "()Z", "GetHasPassPointHandler")]
				get {
					const string __id = "hasPassPoint.()Z";
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			/// <summary>
			/// Callback factory for getMode. The result is an object handle, so it uses the
			/// reference-returning delegate type.
			/// </summary>
			static Delegate GetGetModeHandler ()
			{
				if (cb_getMode == null)
					cb_getMode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMode));
				return cb_getMode;
			}

			static IntPtr n_GetMode (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a local reference to the Java enum constant behind the managed
				// DrivingStrategy, or a null reference if the property returns null.
				return JNIEnv.ToLocalJniHandle (__this.Mode);
			}

			/// <summary>
			/// Read-only here. The value is one of the Java DrivingStrategy constants, each exposed
			/// as a static property of the enum class further down.
			/// </summary>
			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy Mode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='getMode' and count(parameter)=0]"
				[Register ("getMode", "()Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;", "GetGetModeHandler")]
				get {
					const string __id = "getMode.()Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Java enum constant. TransferLocalRef hands the local
					// reference from the call to the wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Callback factory for getNewEnergy, cached in cb_getNewEnergy.
			/// </summary>
			static Delegate GetGetNewEnergyHandler ()
			{
				if (cb_getNewEnergy == null)
					cb_getNewEnergy = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetNewEnergy));
				return cb_getNewEnergy;
			}

			static IntPtr n_GetNewEnergy (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.NewEnergy);
			}

			/// <summary>
			/// Callback factory for setNewEnergy. _JniMarshal_PPL_V describes one reference
			/// argument and no result.
			/// </summary>
			static Delegate GetSetNewEnergy_Lcom_amap_api_services_route_RouteSearchV2_NewEnergy_Handler ()
			{
				if (cb_setNewEnergy_Lcom_amap_api_services_route_RouteSearchV2_NewEnergy_ == null)
					cb_setNewEnergy_Lcom_amap_api_services_route_RouteSearchV2_NewEnergy_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetNewEnergy_Lcom_amap_api_services_route_RouteSearchV2_NewEnergy_));
				return cb_setNewEnergy_Lcom_amap_api_services_route_RouteSearchV2_NewEnergy_;
			}

			static void n_SetNewEnergy_Lcom_amap_api_services_route_RouteSearchV2_NewEnergy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument is wrapped with DoNotTransfer, so the wrapper does not free the
				// reference the Java caller still owns.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.NewEnergy = p0;
			}

			/// <summary>
			/// Holds a NewEnergy object by reference. The getter wraps whatever the Java side
			/// currently stores, and the setter passes a handle to Java, not a copy made by managed
			/// code.
			/// </summary>
			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy NewEnergy {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='getNewEnergy' and count(parameter)=0]"
				[Register ("getNewEnergy", "()Lcom/amap/api/services/route/RouteSearchV2$NewEnergy;", "GetGetNewEnergyHandler")]
				get {
					const string __id = "getNewEnergy.()Lcom/amap/api/services/route/RouteSearchV2$NewEnergy;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.NewEnergy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='setNewEnergy' and count(parameter)=1 and parameter[1][@type='com.amap.api.services.route.RouteSearchV2.NewEnergy']]"
				[Register ("setNewEnergy", "(Lcom/amap/api/services/route/RouteSearchV2$NewEnergy;)V", "GetSetNewEnergy_Lcom_amap_api_services_route_RouteSearchV2_NewEnergy_Handler")]
				set {
					const string __id = "setNewEnergy.(Lcom/amap/api/services/route/RouteSearchV2$NewEnergy;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null value is sent as a null JNI reference, so setNewEnergy(null)
						// reaches the Java setter unchanged.
						__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Keeps the managed wrapper alive until the Java call returns. Without
						// this, the wrapper could be collected right after its Handle is read, and
						// the handle released while Java is still using it.
						GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Callback factory for getPassedByPoints, returning a java.util.List handle to Java.
			/// </summary>
			static Delegate GetGetPassedByPointsHandler ()
			{
				if (cb_getPassedByPoints == null)
					cb_getPassedByPoints = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPassedByPoints));
				return cb_getPassedByPoints;
			}

			static IntPtr n_GetPassedByPoints (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Turns the managed IList of LatLonPoint into a java.util.List reference for the
				// Java caller, returned as a local reference.
				return global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Core.LatLonPoint>.ToLocalJniHandle (__this.PassedByPoints);
			}

			/// <summary>
			/// The JNI signature only says java.util.List. The LatLonPoint element type comes from
			/// the wrapper's type argument.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Core.LatLonPoint> PassedByPoints {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='getPassedByPoints' and count(parameter)=0]"
				[Register ("getPassedByPoints", "()Ljava/util/List;", "GetGetPassedByPointsHandler")]
				get {
					const string __id = "getPassedByPoints.()Ljava/util/List;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// FromJniHandle wraps the returned java.util.List as a managed IList of
					// LatLonPoint. TransferLocalRef hands over the call's local reference.
					return global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Core.LatLonPoint>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Callback factory for getPassedPointStr, cached in cb_getPassedPointStr.
			/// </summary>
			static Delegate GetGetPassedPointStrHandler ()
			{
				if (cb_getPassedPointStr == null)
					cb_getPassedPointStr = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPassedPointStr));
				return cb_getPassedPointStr;
			}

			static IntPtr n_GetPassedPointStr (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A fresh Java string is made from the managed value and handed to the caller, who
				// then owns the local reference.
				return JNIEnv.NewString (__this.PassedPointStr);
			}

			/// <summary>
			/// Read-only text form of the pass-through points, fetched from Java on every read.
			/// </summary>
			public virtual unsafe string PassedPointStr {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='getPassedPointStr' and count(parameter)=0]"
				[Register ("getPassedPointStr", "()Ljava/lang/String;", "GetGetPassedPointStrHandler")]
				get {
					const string __id = "getPassedPointStr.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Callback factory for getShowFields. It uses the int-returning delegate type, like
			/// CarType.
			/// </summary>
			static Delegate GetGetShowFieldsHandler ()
			{
				if (cb_getShowFields == null)
					cb_getShowFields = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetShowFields));
				return cb_getShowFields;
			}

			static int n_GetShowFields (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ShowFields;
			}

			static Delegate GetSetShowFields_IHandler ()
			{
				if (cb_setShowFields_I == null)
					cb_setShowFields_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetShowFields_I));
				return cb_setShowFields_I;
			}

			/// <summary>
			/// The int is passed through unchanged. Any bit combination the Java side accepts
			/// reaches the managed setter as it is.
			/// </summary>
			static void n_SetShowFields_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ShowFields = p0;
			}

			/// <summary>
			/// ShowFields travels as a raw int in both directions. Combining or interpreting its
			/// values is left to the Java side.
			/// </summary>
			public virtual unsafe int ShowFields {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='getShowFields' and count(parameter)=0]"
				[Register ("getShowFields", "()I", "GetGetShowFieldsHandler")]
				get {
					const string __id = "getShowFields.()I";
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='setShowFields' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setShowFields", "(I)V", "GetSetShowFields_IHandler")]
				set {
					// (I)V: one int argument and no result.
					const string __id = "setShowFields.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback factory for isUseFerry. The Java name begins with "is", but it maps to the
			/// UseFerry property.
			/// </summary>
			static Delegate GetIsUseFerryHandler ()
			{
				if (cb_isUseFerry == null)
					cb_isUseFerry = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsUseFerry));
				return cb_isUseFerry;
			}

			static bool n_IsUseFerry (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.UseFerry;
			}

			static Delegate GetSetUseFerry_ZHandler ()
			{
				if (cb_setUseFerry_Z == null)
					cb_setUseFerry_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetUseFerry_Z));
				return cb_setUseFerry_Z;
			}

			/// <summary>
			/// p0 is the Java boolean, already converted to a C# bool by _JniMarshal_PPZ_V.
			/// </summary>
			static void n_SetUseFerry_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.UseFerry = p0;
			}

			/// <summary>
			/// The getter binds to isUseFerry and the setter to setUseFerry. A managed override of
			/// either accessor is what Java calls through the n_ callbacks above.
			/// </summary>
			public virtual unsafe bool UseFerry {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='isUseFerry' and count(parameter)=0]"
				[Register ("isUseFerry", "()Z", "GetIsUseFerryHandler")]
				get {
					const string __id = "isUseFerry.()Z";
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='setUseFerry' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[Register ("setUseFerry", "(Z)V", "GetSetUseFerry_ZHandler")]
				set {
					const string __id = "setUseFerry.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool becomes a jboolean in the argument slot, matching the Z in the
					// signature.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback factory for clone. It lets a managed override of Clone answer Java's clone
			/// calls.
			/// </summary>
			static Delegate GetCloneHandler ()
			{
				if (cb_clone == null)
					cb_clone = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Clone));
				return cb_clone;
			}

			static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the virtual managed Clone and returns a local reference to its Java
				// object, so an override decides which object Java receives.
				return JNIEnv.ToLocalJniHandle (__this.Clone ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='clone' and count(parameter)=0]"
			[Register ("clone", "()Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;", "GetCloneHandler")]
			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery Clone ()
			{
				// The signature gives DriveRouteQuery, not java.lang.Object, as the return type.
				// This binds to the Java clone with that narrower declared return, and the result
				// can be wrapped without a cast.
				const string __id = "clone.()Lcom/amap/api/services/route/RouteSearchV2$DriveRouteQuery;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java object as a managed DriveRouteQuery. TransferLocalRef
				// hands over the call's local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Callback factory for describeContents, which is part of the IParcelable contract
			/// this class implements.
			/// </summary>
			static Delegate GetDescribeContentsHandler ()
			{
				if (cb_describeContents == null)
					cb_describeContents = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_DescribeContents));
				return cb_describeContents;
			}

			static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwards to the virtual managed DescribeContents, so an override's int is what
				// Java receives.
				return __this.DescribeContents ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='describeContents' and count(parameter)=0]"
			[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
			public virtual unsafe int DescribeContents ()
			{
				// ()I: the Java int result is returned unchanged.
				const string __id = "describeContents.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			/// <summary>
			/// Callback factory for writeToParcel. _JniMarshal_PPLI_V describes a reference
			/// argument followed by an int.
			/// </summary>
			static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
			{
				if (cb_writeToParcel_Landroid_os_Parcel_I == null)
					cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_WriteToParcel_Landroid_os_Parcel_I));
				return cb_writeToParcel_Landroid_os_Parcel_I;
			}

			/// <summary>
			/// Target of Java's writeToParcel. The parcel arrives as a raw handle owned by the
			/// caller, and the flags arrive as an int.
			/// </summary>
			static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The int is cast to ParcelableWriteFlags without any check, so flag bits the enum
				// does not name still pass through unchanged.
				var p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
				__this.WriteToParcel (p0, p1);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DriveRouteQuery']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
			public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnumAttribute] global::Android.OS.ParcelableWriteFlags p1)
			{
				const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The parcel is cast to Java.Lang.Object to read its Handle. A null parcel
					// becomes a null reference and is passed to the Java method as is.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue ((int) p1);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the parcel's wrapper alive until the Java method has finished writing
					// into it.
					GC.KeepAlive (p0);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']"
		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$DrivingStrategy", DoNotGenerateAcw=true)]
		public sealed partial class DrivingStrategy : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='AVOID_CONGESTION']"
			[Register ("AVOID_CONGESTION")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy AvoidCongestion {
				// Reads the Java static field AVOID_CONGESTION on every access. The id is the
				// field name followed by its JNI type, which is the enum class itself.
				get {
					// TransferLocalRef lets the wrapper take over the local reference that
					// GetObjectValue returned.
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("AVOID_CONGESTION.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='AVOID_CONGESTION_AVOID_HIGHWAY']"
			[Register ("AVOID_CONGESTION_AVOID_HIGHWAY")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy AvoidCongestionAvoidHighway {
				// Same lookup for AVOID_CONGESTION_AVOID_HIGHWAY. Each access is a JNI round trip,
				// so code that uses a constant in a loop can read it once into a local.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("AVOID_CONGESTION_AVOID_HIGHWAY.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='AVOID_CONGESTION_HIGHWAY_PRIORITY']"
			[Register ("AVOID_CONGESTION_HIGHWAY_PRIORITY")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy AvoidCongestionHighwayPriority {
				// Reads the AVOID_CONGESTION_HIGHWAY_PRIORITY constant from the Java enum class.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("AVOID_CONGESTION_HIGHWAY_PRIORITY.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='AVOID_CONGESTION_LESS_CHARGE']"
			[Register ("AVOID_CONGESTION_LESS_CHARGE")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy AvoidCongestionLessCharge {
				// Reads the AVOID_CONGESTION_LESS_CHARGE constant, wrapped just like the other
				// strategies.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("AVOID_CONGESTION_LESS_CHARGE.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='AVOID_CONGESTION_LESS_CHARGE_AVOID_HIGHWAY']"
			[Register ("AVOID_CONGESTION_LESS_CHARGE_AVOID_HIGHWAY")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy AvoidCongestionLessChargeAvoidHighway {
				// Reads AVOID_CONGESTION_LESS_CHARGE_AVOID_HIGHWAY. Its id string must spell the
				// Java field name exactly, or the field lookup fails at runtime.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("AVOID_CONGESTION_LESS_CHARGE_AVOID_HIGHWAY.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='AVOID_CONGESTION_ROAD_PRIORITY']"
			[Register ("AVOID_CONGESTION_ROAD_PRIORITY")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy AvoidCongestionRoadPriority {
				// Reads the AVOID_CONGESTION_ROAD_PRIORITY constant.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("AVOID_CONGESTION_ROAD_PRIORITY.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='AVOID_CONGESTION_SPEED_PRIORITY']"
			[Register ("AVOID_CONGESTION_SPEED_PRIORITY")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy AvoidCongestionSpeedPriority {
				// Reads the AVOID_CONGESTION_SPEED_PRIORITY constant.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("AVOID_CONGESTION_SPEED_PRIORITY.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='AVOID_HIGHWAY']"
			[Register ("AVOID_HIGHWAY")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy AvoidHighway {
				// Reads the AVOID_HIGHWAY constant from its Java static field.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("AVOID_HIGHWAY.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='DEFAULT']"
			[Register ("DEFAULT")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy Default {
				// Reads the Java constant named DEFAULT. Nothing in this wrapper makes it the
				// initial value of DriveRouteQuery.Mode; that is decided on the Java side.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='HIGHWAY_PRIORITY']"
			[Register ("HIGHWAY_PRIORITY")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy HighwayPriority {
				// Reads the HIGHWAY_PRIORITY constant.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("HIGHWAY_PRIORITY.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='LESS_CHARGE']"
			[Register ("LESS_CHARGE")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy LessCharge {
				// Reads the LESS_CHARGE constant.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("LESS_CHARGE.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.DrivingStrategy']/field[@name='LESS_CHARGE_AVOID_HIGHWAY']"
			[Register ("LESS_CHARGE_AVOID_HIGHWAY")]
			public static global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy LessChargeAvoidHighway {
				// Reads LESS_CHARGE_AVOID_HIGHWAY, the last of the constants this class exposes;
				// any other Java constant has no managed property here.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.DrivingStrategy> (_members.StaticFields.GetObjectValue ("LESS_CHARGE_AVOID_HIGHWAY.Lcom/amap/api/services/route/RouteSearchV2$DrivingStrategy;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
