/*
 * Connects Java route-search callbacks with .NET code in both directions, and wraps one Java data
 * class. The invoker classes wrap a Java object that implements a listener interface. Each one
 * checks the handle's type, keeps a global reference to the object's class, and calls each Java
 * method through a method ID that it looks up once. The static n_ methods are entry points that
 * Java calls: they find the managed peers and forward to the interface method. The implementor
 * classes are Java-visible objects that turn each callback into an EventHandler call.
 * PowerTrainLoss exposes Java getter/setter pairs as virtual properties, with callback handlers
 * that let Java reach managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Services.Route {
	public partial class RouteSearchV2 : global::Java.Lang.Object {
		internal partial class IOnRouteSearchListenerInvoker : global::Java.Lang.Object, global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener {

			/// <summary>
			/// Runs as the base-constructor argument, so the check happens before any peer is
			/// built. A handle whose Java object is not an instance of the listener interface
			/// throws InvalidCastException. The message names the object's actual Java class, which
			/// it gets from JNI.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.amap.api.services.route.RouteSearchV2.OnRouteSearchListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference only while it is nonzero and then clears it, so a
			/// second Dispose skips DeleteGlobalRef instead of freeing the same reference twice;
			/// base disposal runs after that.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero) {
					JNIEnv.DeleteGlobalRef (this.class_ref);
				}
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is valid only in the current JNI
			/// frame. It is promoted to a global reference so that later calls can resolve method
			/// IDs from class_ref, and the local is then deleted so it does not hold a
			/// local-reference slot.
			/// </summary>
			public IOnRouteSearchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var c = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (c);
				JNIEnv.DeleteLocalRef (c);
			}

			/// <summary>
			/// Lazily creates the delegate that the Java side binds to onBusRouteSearched, and
			/// caches it in a static field. The _JniMarshal_PPLI_V cast fixes the native shape:
			/// JNIEnv pointer, this pointer, one object reference, one int, and no return value.
			/// </summary>
			static Delegate GetOnBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_IHandler ()
			{
				if (cb_onBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_I == null)
					cb_onBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_I);
				return cb_onBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_I;
			}

			/// <summary>
			/// Java calls this entry point. Both references belong to the Java caller, so
			/// DoNotTransfer wraps them without taking ownership. The managed listener then
			/// receives the result and the int unchanged.
			/// </summary>
			static void n_OnBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Amap.Api.Services.Route.BusRouteResultV2 p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.BusRouteResultV2> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnBusRouteSearched (p0, p1);
			}

			/// <summary>
			/// Calls the Java method on the wrapped object. The method ID is resolved from
			/// class_ref and the JNI signature only while the cached ID is still Zero. A null
			/// result is sent as IntPtr.Zero, which is Java null, so OnBusRouteSearched(null, 3)
			/// reaches Java as onBusRouteSearched(null, 3).
			/// </summary>
			public unsafe void OnBusRouteSearched (BusRouteResultV2 p0, int p1)
			{
				if (id_onBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_I == IntPtr.Zero)
					id_onBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_I = JNIEnv.GetMethodID (class_ref, "onBusRouteSearched", "(Lcom/amap/api/services/route/BusRouteResultV2;I)V");
				// The two arguments live in a stack buffer that is valid only during this call;
				// CallVoidMethod reads them before the method returns.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_onBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_I, __args);
			}

			/// <summary>
			/// Caches the native-callback delegate for drive results, in the same way as the bus
			/// handler.
			/// </summary>
			static Delegate GetOnDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_IHandler ()
			{
				if (cb_onDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_I == null)
					cb_onDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_I);
				return cb_onDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_I;
			}

			/// <summary>
			/// Entry point for drive results; it wraps both references with DoNotTransfer and
			/// forwards to the managed listener.
			/// </summary>
			static void n_OnDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Amap.Api.Services.Route.DriveRouteResultV2 p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DriveRouteResultV2> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDriveRouteSearched (p0, p1);
			}

			/// <summary>
			/// Resolves the drive method ID on the first call only, then passes the result handle
			/// (Zero for null) and the int to Java.
			/// </summary>
			public unsafe void OnDriveRouteSearched (DriveRouteResultV2 p0, int p1)
			{
				if (id_onDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_I == IntPtr.Zero)
					id_onDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_I = JNIEnv.GetMethodID (class_ref, "onDriveRouteSearched", "(Lcom/amap/api/services/route/DriveRouteResultV2;I)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_onDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_I, __args);
			}

			/// <summary>
			/// Caches the native-callback delegate for ride results.
			/// </summary>
			static Delegate GetOnRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_IHandler ()
			{
				if (cb_onRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_I == null)
					cb_onRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_I);
				return cb_onRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_I;
			}

			/// <summary>
			/// Entry point for ride results; Java keeps ownership of both references.
			/// </summary>
			static void n_OnRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Amap.Api.Services.Route.RideRouteResultV2 p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RideRouteResultV2> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnRideRouteSearched (p0, p1);
			}

			/// <summary>
			/// Calls onRideRouteSearched on the wrapped Java object, with a null result sent as
			/// Java null.
			/// </summary>
			public unsafe void OnRideRouteSearched (RideRouteResultV2 p0, int p1)
			{
				if (id_onRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_I == IntPtr.Zero)
					id_onRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_I = JNIEnv.GetMethodID (class_ref, "onRideRouteSearched", "(Lcom/amap/api/services/route/RideRouteResultV2;I)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_onRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_I, __args);
			}

			/// <summary>
			/// Caches the native-callback delegate for walk results.
			/// </summary>
			static Delegate GetOnWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_IHandler ()
			{
				if (cb_onWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_I == null)
					cb_onWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_I);
				return cb_onWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_I;
			}

			/// <summary>
			/// Entry point for walk results, forwarding the wrapped result and the int.
			/// </summary>
			static void n_OnWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Amap.Api.Services.Route.WalkRouteResultV2 p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.WalkRouteResultV2> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnWalkRouteSearched (p0, p1);
			}

			/// <summary>
			/// Calls onWalkRouteSearched; the method ID lookup happens only while the cached ID is
			/// Zero.
			/// </summary>
			public unsafe void OnWalkRouteSearched (WalkRouteResultV2 p0, int p1)
			{
				if (id_onWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_I == IntPtr.Zero)
					id_onWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_I = JNIEnv.GetMethodID (class_ref, "onWalkRouteSearched", "(Lcom/amap/api/services/route/WalkRouteResultV2;I)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_onWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_I, __args);
			}

			/// <summary>
			/// Peer-member table that ties this invoker type to the Java nested interface, written
			/// with '$' between outer and nested class, unlike the dotted form in Validate's error
			/// message.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/RouteSearchV2$OnRouteSearchListener", typeof (global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnRouteSearchListenerInvoker));
		}

		/// <summary>
		/// Carries a bus result and its int exactly as the callback received them. Both are set
		/// once in the constructor and exposed through read-only properties.
		/// </summary>
		public class BusRouteSearchedEventArgs : global::System.EventArgs {
			BusRouteResultV2 p0;
			int p1;

			public BusRouteSearchedEventArgs (BusRouteResultV2 p0, int p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public BusRouteResultV2 P0 {
				get { return p0; }
			}

			public int P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Drive-result event arguments, read-only after construction.
		/// </summary>
		public class DriveRouteSearchedEventArgs : global::System.EventArgs {
			DriveRouteResultV2 p0;
			int p1;

			public DriveRouteSearchedEventArgs (DriveRouteResultV2 p0, int p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public DriveRouteResultV2 P0 {
				get { return p0; }
			}

			public int P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Ride-result event arguments, read-only after construction.
		/// </summary>
		public class RideRouteSearchedEventArgs : global::System.EventArgs {
			RideRouteResultV2 p0;
			int p1;

			public RideRouteSearchedEventArgs (RideRouteResultV2 p0, int p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public RideRouteResultV2 P0 {
				get { return p0; }
			}

			public int P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Walk-result event arguments, read-only after construction.
		/// </summary>
		public class WalkRouteSearchedEventArgs : global::System.EventArgs {
			WalkRouteResultV2 p0;
			int p1;

			public WalkRouteSearchedEventArgs (WalkRouteResultV2 p0, int p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public WalkRouteResultV2 P0 {
				get { return p0; }
			}

			public int P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Register names the Java class that Java code sees for this object, so callbacks that
		/// Java makes on it land in the methods below. A single instance serves all four route
		/// kinds, and each kind has its own handler field, so a subscriber to one kind is never
		/// called for another.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/amap/api/services/route/RouteSearchV2_OnRouteSearchListenerImplementor")]
		internal sealed class IOnRouteSearchListenerImplementor : global::Java.Lang.Object, IOnRouteSearchListener {
			/// <summary>
			/// Passed as the sender of every event raised; it is set once in the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// Public multicast delegate fields that callers combine and remove; a null field means
			/// no subscriber for that route kind, and its callbacks are dropped.
			/// </summary>
			public EventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteSearchedEventArgs> OnBusRouteSearchedHandler;
			public EventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteSearchedEventArgs> OnDriveRouteSearchedHandler;
			public EventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteSearchedEventArgs> OnRideRouteSearchedHandler;
			public EventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteSearchedEventArgs> OnWalkRouteSearchedHandler;

			/// <summary>
			/// StartCreateInstance makes the Java object and returns a local reference, which
			/// TransferLocalRef hands to the base so the base owns it. FinishCreateInstance then
			/// runs the Java no-argument constructor on that handle, so it must come after the base
			/// constructor.
			/// </summary>
			public IOnRouteSearchListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/amap/api/services/route/RouteSearchV2_OnRouteSearchListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Copies the field to a local before the null check, so another thread that removes
			/// the last handler between the check and the call cannot cause a null invocation. Each
			/// callback gets a fresh EventArgs.
			/// </summary>
			public void OnBusRouteSearched (global::Com.Amap.Api.Services.Route.BusRouteResultV2 p0, int p1)
			{
				var __h = OnBusRouteSearchedHandler;
				if (__h != null)
					__h (sender, new global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteSearchedEventArgs (p0, p1));
			}

			/// <summary>
			/// Raises the drive event with the stored sender, or does nothing when there is no
			/// subscriber.
			/// </summary>
			public void OnDriveRouteSearched (global::Com.Amap.Api.Services.Route.DriveRouteResultV2 p0, int p1)
			{
				var __h = OnDriveRouteSearchedHandler;
				if (__h != null)
					__h (sender, new global::Com.Amap.Api.Services.Route.RouteSearchV2.DriveRouteSearchedEventArgs (p0, p1));
			}

			/// <summary>
			/// Raises the ride event with the stored sender, or does nothing when there is no
			/// subscriber.
			/// </summary>
			public void OnRideRouteSearched (global::Com.Amap.Api.Services.Route.RideRouteResultV2 p0, int p1)
			{
				var __h = OnRideRouteSearchedHandler;
				if (__h != null)
					__h (sender, new global::Com.Amap.Api.Services.Route.RouteSearchV2.RideRouteSearchedEventArgs (p0, p1));
			}

			/// <summary>
			/// Raises the walk event with the stored sender, or does nothing when there is no
			/// subscriber.
			/// </summary>
			public void OnWalkRouteSearched (global::Com.Amap.Api.Services.Route.WalkRouteResultV2 p0, int p1)
			{
				var __h = OnWalkRouteSearchedHandler;
				if (__h != null)
					__h (sender, new global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteSearchedEventArgs (p0, p1));
			}

			/// <summary>
			/// True only when all four handler fields are null; a single remaining subscriber of
			/// any kind makes it false.
			/// </summary>
			internal static bool __IsEmpty (IOnRouteSearchListenerImplementor value)
			{
				return value.OnBusRouteSearchedHandler == null && value.OnDriveRouteSearchedHandler == null && value.OnRideRouteSearchedHandler == null && value.OnWalkRouteSearchedHandler == null;
			}
		}

		/// <summary>
		/// DoNotGenerateAcw marks this type as binding the existing Java interface, so no Java
		/// callable wrapper is made for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$OnTruckRouteSearchListener", DoNotGenerateAcw=true)]
		internal class IOnTruckRouteSearchListenerInvoker : global::Java.Lang.Object, IOnTruckRouteSearchListener {
			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object. The constructor
			/// sets it, Dispose frees it, and method-ID lookups and ThresholdClass use it.
			/// </summary>
			IntPtr class_ref;

#pragma warning disable 0169
			/// <summary>
			/// Static, so all invokers share it; it is filled on the first request for the handler.
			/// </summary>
			static Delegate cb_onTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_I;
#pragma warning restore 0169
			/// <summary>
			/// Per-instance method ID for onTruckRouteSearched, Zero until the first call resolves
			/// it.
			/// </summary>
			IntPtr id_onTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_I;

			/// <summary>
			/// Java class of the listener interface itself, not of the wrapped object; Validate
			/// tests handles against it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the wrapped object's concrete class rather than the interface class, which
			/// is what java_class_ref gives.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return class_ref;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Returns the managed peer for a handle as the interface type; the transfer argument
			/// decides who owns the handle. The new modifier hides the base static GetObject.
			/// </summary>
			public static new IOnTruckRouteSearchListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnTruckRouteSearchListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose Java object does not implement the truck listener, throwing
			/// InvalidCastException with the actual class name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.amap.api.services.route.RouteSearchV2.OnTruckRouteSearchListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference once; clearing it to Zero makes repeated disposal
			/// skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero) {
					JNIEnv.DeleteGlobalRef (this.class_ref);
				}
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates first through the base argument, then keeps the object's class as a global
			/// reference and releases the temporary local one.
			/// </summary>
			public IOnTruckRouteSearchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				var c = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (c);
				JNIEnv.DeleteLocalRef (c);
			}

			/// <summary>
			/// Caches the delegate with the same PPLI_V shape as the route callbacks: one object
			/// reference plus one int.
			/// </summary>
			static Delegate GetOnTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_IHandler ()
			{
				if (cb_onTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_I == null)
					cb_onTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_I);
				return cb_onTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_I;
			}

			/// <summary>
			/// Java calls this entry point with the truck result; both references stay owned by
			/// Java.
			/// </summary>
			static void n_OnTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnTruckRouteSearchListener __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnTruckRouteSearchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Amap.Api.Services.Route.TruckRouteRestult p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.TruckRouteRestult> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnTruckRouteSearched (p0, p1);
			}

			/// <summary>
			/// Calls onTruckRouteSearched on the wrapped object, sending a null result as
			/// IntPtr.Zero.
			/// </summary>
			public unsafe void OnTruckRouteSearched (TruckRouteRestult p0, int p1)
			{
				if (id_onTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_I == IntPtr.Zero)
					id_onTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_I = JNIEnv.GetMethodID (class_ref, "onTruckRouteSearched", "(Lcom/amap/api/services/route/TruckRouteRestult;I)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_onTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_I, __args);
			}

			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/RouteSearchV2$OnTruckRouteSearchListener", typeof (global::Com.Amap.Api.Services.Route.RouteSearchV2.IOnTruckRouteSearchListenerInvoker));
		}
		/// <summary>
		/// Carries a truck result and its int unchanged, read-only after construction.
		/// </summary>
		public class TruckRouteSearchEventArgs : global::System.EventArgs {
			Com.Amap.Api.Services.Route.TruckRouteRestult p0;
			int p1;

			public TruckRouteSearchEventArgs (Com.Amap.Api.Services.Route.TruckRouteRestult p0, int p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public Com.Amap.Api.Services.Route.TruckRouteRestult P0 {
				get { return p0; }
			}

			public int P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Java-visible truck-listener object that turns each Java callback into one event call
		/// with the stored sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/amap/api/services/route/RouteSearchV2_OnTruckRouteSearchListenerImplementor")]
		internal sealed class IOnTruckRouteSearchListenerImplementor : global::Java.Lang.Object, IOnTruckRouteSearchListener {
			object sender;

			/// <summary>
			/// The single subscriber list for truck results; null drops the callback.
			/// </summary>
			public EventHandler<global::Com.Amap.Api.Services.Route.RouteSearchV2.TruckRouteSearchEventArgs> Handler;

			/// <summary>
			/// Same order as the route implementor: create the Java object, take ownership of its
			/// local reference, then run the Java constructor.
			/// </summary>
			public IOnTruckRouteSearchListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/amap/api/services/route/RouteSearchV2_OnTruckRouteSearchListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Copies the handler to a local before invoking it, so a concurrent removal cannot
			/// null it between the check and the call.
			/// </summary>
			public void OnTruckRouteSearched (global::Com.Amap.Api.Services.Route.TruckRouteRestult p0, int p1)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new global::Com.Amap.Api.Services.Route.RouteSearchV2.TruckRouteSearchEventArgs (p0, p1));
			}

			/// <summary>
			/// True exactly when no truck handler is attached.
			/// </summary>
			internal static bool __IsEmpty (IOnTruckRouteSearchListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$PowerTrainLoss", DoNotGenerateAcw=true)]
		public partial class PowerTrainLoss : global::Java.Lang.Object {

			/// <summary>
			/// Static here: the Java class of PowerTrainLoss itself, read from the peer-member
			/// table, unlike the invoker's per-object reference.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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
			/// Wraps an existing Java reference; transfer decides whether the new peer takes
			/// ownership of it.
			/// </summary>
			protected PowerTrainLoss (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The no-argument constructor starts from a zero handle and creates the Java side
			/// itself.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe PowerTrainLoss ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle here means a Java peer is already attached, so the constructor
				// returns without creating a second Java object.
				if (Handle != IntPtr.Zero)
					return;

				// Passing GetType() makes the runtime create the Java instance for the actual
				// managed type, which can be a subclass. The returned local reference is then
				// handed to SetHandle before FinishCreateInstance runs the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

#pragma warning disable 0169
			/// <summary>
			/// Cached delegate for Java calls to getPowerDemand, created on the first request.
			/// </summary>
			static Delegate cb_getPowerDemand;
#pragma warning restore 0169

			/// <summary>
			/// The getter's Register attribute names this handler, so Java calls to getPowerDemand
			/// on a managed subclass reach its PowerDemand override.
			/// </summary>
			static Delegate GetGetPowerDemandHandler ()
			{
				if (cb_getPowerDemand == null)
					cb_getPowerDemand = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPowerDemand);
				return cb_getPowerDemand;
			}

			/// <summary>
			/// Finds the managed peer without taking ownership and returns its PowerDemand.
			/// </summary>
			static int n_GetPowerDemand (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.PowerDemand;
			}

#pragma warning disable 0169
			static Delegate cb_setPowerDemand_I;
#pragma warning restore 0169

			static Delegate GetSetPowerDemand_IHandler ()
			{
				if (cb_setPowerDemand_I == null)
					cb_setPowerDemand_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPowerDemand_I);
				return cb_setPowerDemand_I;
			}

			/// <summary>
			/// Finds the managed peer and assigns the int that Java passed to PowerDemand.
			/// </summary>
			static void n_SetPowerDemand_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.PowerDemand = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.PowerTrainLoss']/method[@name='getPowerDemand' and count(parameter)=0]"
			public virtual unsafe int PowerDemand {
				// The getter calls getPowerDemand through a virtual JNI call keyed by
				// "name.signature" and returns the Java int as-is.
				[Register ("getPowerDemand", "()I", "GetGetPowerDemandHandler")]
				get {
					const string __id = "getPowerDemand.()I";
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				[Register ("setPowerDemand", "(I)V", "GetSetPowerDemand_IHandler")]
				set {
					const string __id = "setPowerDemand.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

#pragma warning disable 0169
			static Delegate cb_getPowerDemandValue;
#pragma warning restore 0169

			/// <summary>
			/// Handler for Java calls to getPowerDemandValue; the PP_F shape returns a float.
			/// </summary>
			static Delegate GetGetPowerDemandValueHandler ()
			{
				if (cb_getPowerDemandValue == null)
					cb_getPowerDemandValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetPowerDemandValue);
				return cb_getPowerDemandValue;
			}

			/// <summary>
			/// Returns the managed PowerDemandValue for the Java caller.
			/// </summary>
			static float n_GetPowerDemandValue (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.PowerDemandValue;
			}

#pragma warning disable 0169
			static Delegate cb_setPowerDemandValue_F;
#pragma warning restore 0169

			/// <summary>
			/// Handler for Java calls to setPowerDemandValue, taking one float.
			/// </summary>
			static Delegate GetSetPowerDemandValue_FHandler ()
			{
				if (cb_setPowerDemandValue_F == null)
					cb_setPowerDemandValue_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetPowerDemandValue_F);
				return cb_setPowerDemandValue_F;
			}

			/// <summary>
			/// Assigns the float that Java passed to the managed PowerDemandValue.
			/// </summary>
			static void n_SetPowerDemandValue_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.PowerDemandValue = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.PowerTrainLoss']/method[@name='getPowerDemandValue' and count(parameter)=0]"
			public virtual unsafe float PowerDemandValue {
				// Float counterpart of PowerDemand: InvokeVirtualSingleMethod returns the Java
				// float as a .NET float.
				[Register ("getPowerDemandValue", "()F", "GetGetPowerDemandValueHandler")]
				get {
					const string __id = "getPowerDemandValue.()F";
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				}
				[Register ("setPowerDemandValue", "(F)V", "GetSetPowerDemandValue_FHandler")]
				set {
					const string __id = "setPowerDemandValue.(F)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

#pragma warning disable 0169
			static Delegate cb_getSpeed;
#pragma warning restore 0169

			/// <summary>
			/// Handler for Java calls to getSpeed, reaching any managed override of Speed.
			/// </summary>
			static Delegate GetGetSpeedHandler ()
			{
				if (cb_getSpeed == null)
					cb_getSpeed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSpeed);
				return cb_getSpeed;
			}

			/// <summary>
			/// Returns the managed Speed for the Java caller.
			/// </summary>
			static int n_GetSpeed (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Speed;
			}

#pragma warning disable 0169
			static Delegate cb_setSpeed_I;
#pragma warning restore 0169

			/// <summary>
			/// Handler for Java calls to setSpeed, taking one int.
			/// </summary>
			static Delegate GetSetSpeed_IHandler ()
			{
				if (cb_setSpeed_I == null)
					cb_setSpeed_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSpeed_I);
				return cb_setSpeed_I;
			}

			/// <summary>
			/// Assigns the int that Java passed to the managed Speed.
			/// </summary>
			static void n_SetSpeed_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.PowerTrainLoss> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Speed = p0;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.PowerTrainLoss']/method[@name='getSpeed' and count(parameter)=0]"
			public virtual unsafe int Speed {
				// Getter and setter call getSpeed and setSpeed virtually through the peer-member
				// table, in the same way as PowerDemand.
				[Register ("getSpeed", "()I", "GetGetSpeedHandler")]
				get {
					const string __id = "getSpeed.()I";
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				[Register ("setSpeed", "(I)V", "GetSetSpeed_IHandler")]
				set {
					// Packs the int as the single argument for setSpeed.
					const string __id = "setSpeed.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

#pragma warning disable 0169
			static Delegate cb_getSpeedValue;
#pragma warning restore 0169

#pragma warning disable 0169
			static Delegate cb_setSpeedValue_I;
#pragma warning restore 0169
		}
	}
}
