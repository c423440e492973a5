/*
 * Wraps a Java route-path object so that managed code can read and write its charge stations,
 * cost, electric consumption, restriction, steps and strategy. Each property accessor looks up the
 * Java getter or setter by a "name.signature" id through the shared static `_members` table and
 * calls it over JNI, wrapping or releasing references as it goes. Each accessor is also registered
 * with a handler factory. That factory lazily builds and caches a delegate to a static `n_`
 * callback, so Java calls can reach a managed override of the property. The constructors create
 * the Java peer only when no handle is bound yet.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Amap.Api.Services.Route
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DrivePathV2']"
	[Register("com/amap/api/services/route/DrivePathV2", DoNotGenerateAcw=true)]
	public class DrivePathV2 : global::Com.Amap.Api.Services.Route.Path, global::Android.OS.IParcelable
	{

		/// <summary>
		/// Reads the Java class's static CREATOR field and wraps it as a parcel creator. `new`
		/// hides the base class's Creator so this class's own field is used. TransferLocalRef hands
		/// the local reference from the field read to the returned wrapper.
		/// </summary>
		[Register ("CREATOR")]
		public static new unsafe global::Android.OS.IParcelableCreator Creator {
			get {
				// The id joins the field name and its JNI type signature with a dot; `_members`
				// uses it to find and cache the static field.
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Shared by every member of this class. It binds the Java class name to this managed type,
		/// and every method and field lookup by id goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/DrivePathV2", typeof (DrivePathV2));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer type that `_members` holds.
		/// </summary>
		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists. `transfer` says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected DrivePathV2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe DrivePathV2 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given a zero handle, so normally none is set here. If a
			// handle is already bound, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() rather than a fixed type lets a managed subclass create its own Java-side
			// peer. SetHandle takes ownership of the local reference, then FinishCreateInstance
			// completes construction with the "()V" constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='DrivePathV2']/constructor[@name='DrivePathV2' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		public unsafe DrivePathV2 (global::Android.OS.Parcel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the parameterless constructor: an already-bound handle means the Java
			// object exists and the Parcel is not read.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null Parcel is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
			} finally {
				// Keeps the Parcel wrapper reachable until the JNI call has returned, so its
				// handle stays valid while Java reads from it.
				GC.KeepAlive (p0);
			}
		}

#pragma warning disable CA1416, CA1418
		/// <summary>
		/// Cached delegate for the getChargeStationInfo callback; it stays null until the handler
		/// factory first runs.
		/// </summary>
		static Delegate? cb_getChargeStationInfo;
#pragma warning restore CA1416, CA1418

		/// <summary>
		/// Named in the getter's Register attribute. It creates the delegate on first request and
		/// returns the cached one on later requests.
		/// </summary>
		static Delegate GetGetChargeStationInfoHandler ()
		{
			if (cb_getChargeStationInfo == null)
				cb_getChargeStationInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetChargeStationInfo);
			return cb_getChargeStationInfo;
		}

		/// <summary>
		/// Callback Java invokes for getChargeStationInfo. It finds the managed peer without taking
		/// ownership of `native__this`, reads the property (possibly a managed override), and
		/// returns the list as a new local reference for Java.
		/// </summary>
		static IntPtr n_GetChargeStationInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return Android.Runtime.JavaList<Com.Amap.Api.Services.Route.ChargeStationInfo>.ToLocalJniHandle (__this.ChargeStationInfo);
		}

#pragma warning disable CA1416, CA1418
		static Delegate? cb_setChargeStationInfo_Ljava_util_List_;
#pragma warning restore CA1416, CA1418

		static Delegate GetSetChargeStationInfo_Ljava_util_List_Handler ()
		{
			if (cb_setChargeStationInfo_Ljava_util_List_ == null)
				cb_setChargeStationInfo_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetChargeStationInfo_Ljava_util_List_);
			return cb_setChargeStationInfo_Ljava_util_List_;
		}

		/// <summary>
		/// Java list of charge-station entries exposed as a managed IList. The getter and the
		/// setter each cross into Java on every access; nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Route.ChargeStationInfo>? ChargeStationInfo {
			[Register ("getChargeStationInfo", "()Ljava/util/List;", "GetGetChargeStationInfoHandler")]
			get {
				const string __id = "getChargeStationInfo.()Ljava/util/List;";
				// Calls the Java getter virtually, so a Java-side override is honoured. The
				// returned local reference is transferred into the JavaList wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.ChargeStationInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setChargeStationInfo", "(Ljava/util/List;)V", "GetSetChargeStationInfo_Ljava_util_List_Handler")]
			set {
				const string __id = "setChargeStationInfo.(Ljava/util/List;)V";
				// Converts the managed list into a Java list local reference before the call. A
				// null value is converted by the runtime helper rather than checked here.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.ChargeStationInfo>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The local reference made for the call is released whatever happens, so
					// repeated setter calls do not pile up local references. KeepAlive holds the
					// managed list until then.
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback for setChargeStationInfo. The list reference belongs to the Java caller, so
		/// DoNotTransfer wraps it without deleting it, and the value is then assigned through the
		/// virtual property.
		/// </summary>
		static void n_SetChargeStationInfo_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Route.ChargeStationInfo>? p0 = global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.ChargeStationInfo>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ChargeStationInfo = p0;
		}

#pragma warning disable CA1416, CA1418
		/// <summary>
		/// Cached delegate for getCost, filled on first use by GetGetCostHandler.
		/// </summary>
		static Delegate? cb_getCost;
#pragma warning restore CA1416, CA1418

		static Delegate GetGetCostHandler ()
		{
			if (cb_getCost == null)
				cb_getCost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetCost);
			return cb_getCost;
		}

		/// <summary>
		/// Returns the managed Cost as a local JNI handle for the Java caller.
		/// </summary>
		static IntPtr n_GetCost (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Cost);
		}

#pragma warning disable CA1416, CA1418
		static Delegate? cb_setCost_Lcom_amap_api_services_route_Cost_;
#pragma warning restore CA1416, CA1418

		static Delegate GetSetCost_Lcom_amap_api_services_route_Cost_Handler ()
		{
			if (cb_setCost_Lcom_amap_api_services_route_Cost_ == null)
				cb_setCost_Lcom_amap_api_services_route_Cost_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetCost_Lcom_amap_api_services_route_Cost_);
			return cb_setCost_Lcom_amap_api_services_route_Cost_;
		}

		/// <summary>
		/// The Cost object attached to this path, passed to and from Java as a wrapped object
		/// reference.
		/// </summary>
		public virtual unsafe global::Com.Amap.Api.Services.Route.Cost? Cost {
			[Register ("getCost", "()Lcom/amap/api/services/route/Cost;", "GetGetCostHandler")]
			get {
				const string __id = "getCost.()Lcom/amap/api/services/route/Cost;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java object and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.Cost> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCost", "(Lcom/amap/api/services/route/Cost;)V", "GetSetCost_Lcom_amap_api_services_route_Cost_Handler")]
			set {
				const string __id = "setCost.(Lcom/amap/api/services/route/Cost;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Cost is passed as a zero handle, so the Java setter receives null.
					// Otherwise the wrapper's existing handle is passed directly, so no temporary
					// reference needs deleting.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback for setCost. The argument is wrapped without ownership and assigned through the
		/// virtual property, so a managed override sees the call.
		/// </summary>
		static void n_SetCost_Lcom_amap_api_services_route_Cost_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.Cost? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.Cost> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Cost = p0;
		}

#pragma warning disable CA1416, CA1418
		/// <summary>
		/// Cached delegate for getElecConsumeInfo; null until first requested.
		/// </summary>
		static Delegate? cb_getElecConsumeInfo;
#pragma warning restore CA1416, CA1418

		static Delegate GetGetElecConsumeInfoHandler ()
		{
			if (cb_getElecConsumeInfo == null)
				cb_getElecConsumeInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetElecConsumeInfo);
			return cb_getElecConsumeInfo;
		}

		/// <summary>
		/// Hands the managed ElecConsumeInfo back to Java as a new local handle.
		/// </summary>
		static IntPtr n_GetElecConsumeInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ElecConsumeInfo);
		}

#pragma warning disable CA1416, CA1418
		static Delegate? cb_setElecConsumeInfo_Lcom_amap_api_services_route_ElecConsumeInfo_;
#pragma warning restore CA1416, CA1418

		static Delegate GetSetElecConsumeInfo_Lcom_amap_api_services_route_ElecConsumeInfo_Handler ()
		{
			if (cb_setElecConsumeInfo_Lcom_amap_api_services_route_ElecConsumeInfo_ == null)
				cb_setElecConsumeInfo_Lcom_amap_api_services_route_ElecConsumeInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetElecConsumeInfo_Lcom_amap_api_services_route_ElecConsumeInfo_);
			return cb_setElecConsumeInfo_Lcom_amap_api_services_route_ElecConsumeInfo_;
		}

		/// <summary>
		/// Electric-consumption info for this path, marshalled the same way as Cost: the getter
		/// wraps a transferred local reference, and the setter passes the existing handle or zero
		/// for null.
		/// </summary>
		public virtual unsafe global::Com.Amap.Api.Services.Route.ElecConsumeInfo? ElecConsumeInfo {
			[Register ("getElecConsumeInfo", "()Lcom/amap/api/services/route/ElecConsumeInfo;", "GetGetElecConsumeInfoHandler")]
			get {
				const string __id = "getElecConsumeInfo.()Lcom/amap/api/services/route/ElecConsumeInfo;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.ElecConsumeInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setElecConsumeInfo", "(Lcom/amap/api/services/route/ElecConsumeInfo;)V", "GetSetElecConsumeInfo_Lcom_amap_api_services_route_ElecConsumeInfo_Handler")]
			set {
				const string __id = "setElecConsumeInfo.(Lcom/amap/api/services/route/ElecConsumeInfo;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback for setElecConsumeInfo; it wraps the caller-owned reference without deleting it
		/// and assigns it through the property.
		/// </summary>
		static void n_SetElecConsumeInfo_Lcom_amap_api_services_route_ElecConsumeInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Amap.Api.Services.Route.ElecConsumeInfo? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.ElecConsumeInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ElecConsumeInfo = p0;
		}

#pragma warning disable CA1416, CA1418
		/// <summary>
		/// Cached delegate for getRestriction; its signature returns an int, not a reference.
		/// </summary>
		static Delegate? cb_getRestriction;
#pragma warning restore CA1416, CA1418

		static Delegate GetGetRestrictionHandler ()
		{
			if (cb_getRestriction == null)
				cb_getRestriction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I)n_GetRestriction);
			return cb_getRestriction;
		}

		/// <summary>
		/// Returns the int straight to Java; a primitive needs no reference conversion.
		/// </summary>
		static int n_GetRestriction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Restriction;
		}

#pragma warning disable CA1416, CA1418
		static Delegate? cb_setRestriction_I;
#pragma warning restore CA1416, CA1418

		static Delegate GetSetRestriction_IHandler ()
		{
			if (cb_setRestriction_I == null)
				cb_setRestriction_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V)n_SetRestriction_I);
			return cb_setRestriction_I;
		}

		/// <summary>
		/// Integer restriction value. Because it is a primitive, the setter needs no try/finally:
		/// setting 3 puts 3 into the single argument slot and calls the Java setter, with no
		/// reference to release.
		/// </summary>
		public virtual unsafe int Restriction {
			[Register ("getRestriction", "()I", "GetGetRestrictionHandler")]
			get {
				const string __id = "getRestriction.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setRestriction", "(I)V", "GetSetRestriction_IHandler")]
			set {
				const string __id = "setRestriction.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback for setRestriction; the int arrives by value and is assigned through the
		/// virtual property.
		/// </summary>
		static void n_SetRestriction_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Restriction = p0;
		}

#pragma warning disable CA1416, CA1418
		/// <summary>
		/// Cached delegate for getSteps; null until GetGetStepsHandler first runs.
		/// </summary>
		static Delegate? cb_getSteps;
#pragma warning restore CA1416, CA1418

		static Delegate GetGetStepsHandler ()
		{
			if (cb_getSteps == null)
				cb_getSteps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetSteps);
			return cb_getSteps;
		}

		static IntPtr n_GetSteps (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed step list into a local Java list handle for the caller.
			return Android.Runtime.JavaList<Com.Amap.Api.Services.Route.DriveStepV2>.ToLocalJniHandle (__this.Steps);
		}

#pragma warning disable CA1416, CA1418
		static Delegate? cb_setSteps_Ljava_util_List_;
#pragma warning restore CA1416, CA1418

		static Delegate GetSetSteps_Ljava_util_List_Handler ()
		{
			if (cb_setSteps_Ljava_util_List_ == null)
				cb_setSteps_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetSteps_Ljava_util_List_);
			return cb_setSteps_Ljava_util_List_;
		}

		/// <summary>
		/// Ordered driving steps as DriveStepV2 items. They are marshalled exactly like
		/// ChargeStationInfo: a transferred reference is wrapped on read, and a temporary Java list
		/// is created and then deleted on write.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Route.DriveStepV2>? Steps {
			[Register ("getSteps", "()Ljava/util/List;", "GetGetStepsHandler")]
			get {
				const string __id = "getSteps.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.DriveStepV2>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSteps", "(Ljava/util/List;)V", "GetSetSteps_Ljava_util_List_Handler")]
			set {
				const string __id = "setSteps.(Ljava/util/List;)V";
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.DriveStepV2>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the temporary Java list reference after the call returns, including
					// when the call throws.
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Callback for setSteps; the Java caller keeps ownership of the list reference.
		/// </summary>
		static void n_SetSteps_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Amap.Api.Services.Route.DriveStepV2>? p0 = global::Android.Runtime.JavaList<global::Com.Amap.Api.Services.Route.DriveStepV2>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Steps = p0;
		}

#pragma warning disable CA1416, CA1418
		/// <summary>
		/// Cached delegate for getStrategy.
		/// </summary>
		static Delegate? cb_getStrategy;
#pragma warning restore CA1416, CA1418

		static Delegate GetGetStrategyHandler ()
		{
			if (cb_getStrategy == null)
				cb_getStrategy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetStrategy);
			return cb_getStrategy;
		}

		static IntPtr n_GetStrategy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Creates a new Java string from the managed Strategy and returns its local reference
			// to Java.
			return JNIEnv.NewString (__this.Strategy);
		}

#pragma warning disable CA1416, CA1418
		static Delegate? cb_setStrategy_Ljava_lang_String_;
#pragma warning restore CA1416, CA1418

		static Delegate GetSetStrategy_Ljava_lang_String_Handler ()
		{
			if (cb_setStrategy_Ljava_lang_String_ == null)
				cb_setStrategy_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetStrategy_Ljava_lang_String_);
			return cb_setStrategy_Ljava_lang_String_;
		}

		/// <summary>
		/// Strategy text of this path, carried across JNI as a Java string.
		/// </summary>
		public virtual unsafe string? Strategy {
			[Register ("getStrategy", "()Ljava/lang/String;", "GetGetStrategyHandler")]
			get {
				const string __id = "getStrategy.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to a managed string and takes over, then
				// frees, its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStrategy", "(Ljava/lang/String;)V", "GetSetStrategy_Ljava_lang_String_Handler")]
			set {
				const string __id = "setStrategy.(Ljava/lang/String;)V";
				// Builds a temporary Java string for the call. Only that Java string is passed, so
				// the managed value needs no KeepAlive, and the finally block deletes the
				// reference afterwards.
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
		/// Callback for setStrategy. The incoming string reference is read without being released,
		/// since it belongs to the Java caller, then assigned through the virtual property.
		/// </summary>
		static void n_SetStrategy_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Amap.Api.Services.Route.DrivePathV2 __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.DrivePathV2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Strategy = p0;
		}

	}
}
