/*
 * Lets C# code use nested Java classes of the route-search library's RouteSearchV2: a two-float
 * cost holder, a walking-route query, and three listener interfaces. Each managed property or
 * method forwards to the matching Java method through its class's static JniPeerMembers table,
 * naming the target by a "name.signature" string and passing arguments in stack-allocated
 * JniArgumentValue slots. In the other direction, the static Get...Handler methods lazily build
 * and cache delegates to the n_ methods, which Java calls back into. Those n_ methods wrap the raw
 * this pointer and re-enter the virtual managed member, so a C# override runs. Constructors create
 * the Java peer first and then adopt its reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Services.Route
{
	public partial class RouteSearchV2 : global::Java.Lang.Object
	{
		partial class TransCost
		{
			/// <summary>
			/// Reports the Java class handle taken from the cached peer type in _members, so no
			/// class lookup happens per call.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Reads the handle on each access; it is valid as long as _members holds the class
				// reference.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java object that already exists instead of creating one; transfer decides
			/// whether this wrapper takes over the given reference or leaves it with the caller.
			/// </summary>
			protected TransCost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Every "name.signature" id in TransCost is resolved against this JNI class name, so
			/// the string must match the Java nested class exactly or method lookup fails at call
			/// time.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/RouteSearchV2$TransCost", typeof (TransCost));
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe TransCost () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle means a Java peer is already attached to this instance, so the
				// body returns to avoid creating a second Java object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniObjectReference o;
					// GetType() is passed so that a C# subclass, not only TransCost, gets a
					// matching Java instance; the start, adopt and finish steps must run in this
					// order.
					o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// TransferLocalRef hands ownership of the returned local reference to this
					// wrapper.
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction with the same "()V" signature used to start it.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate once and caches it; the getter's Register attribute names this
			/// method, so renaming it breaks the Java-to-C# link.
			/// </summary>
			static Delegate GetGetAccessHandler ()
			{
				// The _JniMarshal_PP_F cast fixes the native shape: environment and this pointers
				// in, float out.
				if (cb_getAccess == null)
					cb_getAccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetAccess);
				return cb_getAccess;
			}

			/// <summary>
			/// Entry point when Java calls getAccess on a managed subclass; the this pointer is
			/// wrapped without taking ownership because it belongs to the calling frame.
			/// </summary>
			static float n_GetAccess (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the virtual property, so an override in C# supplies the value Java
				// receives.
				return __this.Access;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Same lazy caching as the getter handler, for the one-float, void-returning setter
			/// shape.
			/// </summary>
			static Delegate GetSetAccess_FHandler ()
			{
				if (cb_setAccess_F == null)
					cb_setAccess_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetAccess_F);
				return cb_setAccess_F;
			}

			/// <summary>
			/// Java passes the new value as p0, which is stored through the virtual setter
			/// unchanged.
			/// </summary>
			static void n_SetAccess_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Access = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Neither accessor keeps a C# copy; each read or write crosses JNI to the Java
			/// getAccess or setAccess method.
			/// </summary>
			public virtual unsafe float Access {
				[Register ("getAccess", "()F", "GetGetAccessHandler")]
				get {
					const string __id = "getAccess.()F";
			
					// Single is the JNI float return kind, matching the "()F" signature.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				}

				[Register ("setAccess", "(F)V", "GetSetAccess_FHandler")]
				set {
					const string __id = "setAccess.(F)V";
			
					// One argument slot on the stack; it lives only for the duration of this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Follows the Access pattern for the Java getDecess method.
			/// </summary>
			static Delegate GetGetDecessHandler ()
			{
				if (cb_getDecess == null)
					cb_getDecess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetDecess);
				return cb_getDecess;
			}

			/// <summary>
			/// Wraps the Java this pointer without ownership and returns the virtual Decess value.
			/// </summary>
			static float n_GetDecess (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Decess;
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Caches the delegate for setDecess, built on first request.
			/// </summary>
			static Delegate GetSetDecess_FHandler ()
			{
				if (cb_setDecess_F == null)
					cb_setDecess_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetDecess_F);
				return cb_setDecess_F;
			}

			/// <summary>
			/// Stores the float from Java through the virtual Decess setter.
			/// </summary>
			static void n_SetDecess_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.TransCost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Decess = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Same forwarding as Access, bound to getDecess and setDecess; no range is checked on
			/// the float.
			/// </summary>
			public virtual unsafe float Decess {
				[Register ("getDecess", "()F", "GetGetDecessHandler")]
				get {
					const string __id = "getDecess.()F";
			
					// Float result of "()F", returned as-is.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				}

				[Register ("setDecess", "(F)V", "GetSetDecess_FHandler")]
				set {
					const string __id = "setDecess.(F)V";
			
					// The value is marshalled as a JNI float argument.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

		}

		/// <summary>
		/// DoNotGenerateAcw=true keeps this type bound to the existing Java class without producing
		/// a Java wrapper class for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$WalkRouteQuery", DoNotGenerateAcw=true)]
		public class WalkRouteQuery : global::Java.Lang.Object, global::Android.OS.IParcelable, IJavaObject, IDisposable, IJavaPeerable, global::Java.Lang.ICloneable {
			/// <summary>
			/// Returns this class's own members table, so calls made through the base object
			/// resolve against the WalkRouteQuery Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when Java returns an existing WalkRouteQuery, for example from Clone or
			/// FromAndTo lookups; transfer says who owns the incoming reference.
			/// </summary>
			protected WalkRouteQuery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// All WalkRouteQuery method ids are resolved against this JNI class name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/RouteSearchV2$WalkRouteQuery", typeof (WalkRouteQuery));
			/// <summary>
			/// Null until the first handler request, then reused for every later registration.
			/// </summary>
			static Delegate cb_getAlternativeRoute;
#pragma warning disable 0169
			static Delegate GetGetAlternativeRouteHandler ()
			{
				if (cb_getAlternativeRoute == null)
					cb_getAlternativeRoute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAlternativeRoute);
				return cb_getAlternativeRoute;
			}

			/// <summary>
			/// Java-to-C# bridge for getAlternativeRoute; an override of AlternativeRoute in C#
			/// answers here.
			/// </summary>
			static int n_GetAlternativeRoute (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.AlternativeRoute;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the int setter, created on demand.
			/// </summary>
			static Delegate cb_setAlternativeRoute_I;
#pragma warning disable 0169
			static Delegate GetSetAlternativeRoute_IHandler ()
			{
				if (cb_setAlternativeRoute_I == null)
					cb_setAlternativeRoute_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAlternativeRoute_I);
				return cb_setAlternativeRoute_I;
			}

			/// <summary>
			/// Passes the int from Java straight to the virtual setter.
			/// </summary>
			static void n_SetAlternativeRoute_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.AlternativeRoute = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// The int is passed through unchanged in both directions; no range is enforced on the
			/// C# side.
			/// </summary>
			public virtual unsafe int AlternativeRoute {
				[Register ("getAlternativeRoute", "()I", "GetGetAlternativeRouteHandler")]
				get {
					const string __id = "getAlternativeRoute.()I";
			
					// Int32 call kind matches the "()I" signature.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}

				[Register ("setAlternativeRoute", "(I)V", "GetSetAlternativeRoute_IHandler")]
				set {
					const string __id = "setAlternativeRoute.(I)V";
			
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for the object-returning getFromAndTo bridge.
			/// </summary>
			static Delegate cb_getFromAndTo;
#pragma warning disable 0169
			static Delegate GetGetFromAndToHandler ()
			{
				if (cb_getFromAndTo == null)
					cb_getFromAndTo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFromAndTo);
				return cb_getFromAndTo;
			}

			/// <summary>
			/// Java expects a local reference back, so the managed result is converted into a fresh
			/// one for the caller.
			/// </summary>
			static IntPtr n_GetFromAndTo (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.FromAndTo);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only here: the endpoints are supplied through the constructor that takes a
			/// FromAndTo.
			/// </summary>
			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.FromAndTo FromAndTo {
				[Register ("getFromAndTo", "()Lcom/amap/api/services/route/RouteSearchV2$FromAndTo;", "GetGetFromAndToHandler")]
				get {
					const string __id = "getFromAndTo.()Lcom/amap/api/services/route/RouteSearchV2$FromAndTo;";
			
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over the local reference returned by
					// the call; a zero handle from Java yields null.
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.FromAndTo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached delegate for the boolean getter bridge; the Java getter is named isIndoor.
			/// </summary>
			static Delegate cb_isIndoor;
#pragma warning disable 0169
			static Delegate GetIsIndoorHandler ()
			{
				if (cb_isIndoor == null)
					cb_isIndoor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIndoor);
				return cb_isIndoor;
			}

			/// <summary>
			/// Returns the virtual Indoor value to Java.
			/// </summary>
			static bool n_IsIndoor (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Indoor;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for setIndoor, created on first request.
			/// </summary>
			static Delegate cb_setIndoor_Z;
#pragma warning disable 0169
			static Delegate GetSetIndoor_ZHandler ()
			{
				if (cb_setIndoor_Z == null)
					cb_setIndoor_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIndoor_Z);
				return cb_setIndoor_Z;
			}

			/// <summary>
			/// Stores the bool from Java through the virtual Indoor setter.
			/// </summary>
			static void n_SetIndoor_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Indoor = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// Bound to isIndoor and setIndoor; "Z" is the JNI boolean type.
			/// </summary>
			public virtual unsafe bool Indoor {
				[Register ("isIndoor", "()Z", "GetIsIndoorHandler")]
				get {
					const string __id = "isIndoor.()Z";
			
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				}

				[Register ("setIndoor", "(Z)V", "GetSetIndoor_ZHandler")]
				set {
					const string __id = "setIndoor.(Z)V";
			
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Cached delegate for getShowFields.
			/// </summary>
			static Delegate cb_getShowFields;
#pragma warning disable 0169
			static Delegate GetGetShowFieldsHandler ()
			{
				if (cb_getShowFields == null)
					cb_getShowFields = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetShowFields);
				return cb_getShowFields;
			}

			/// <summary>
			/// Returns the virtual ShowFields value to Java.
			/// </summary>
			static int n_GetShowFields (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ShowFields;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for setShowFields.
			/// </summary>
			static Delegate cb_setShowFields_I;
#pragma warning disable 0169
			static Delegate GetSetShowFields_IHandler ()
			{
				if (cb_setShowFields_I == null)
					cb_setShowFields_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetShowFields_I);
				return cb_setShowFields_I;
			}

			/// <summary>
			/// Stores the int from Java through the virtual ShowFields setter.
			/// </summary>
			static void n_SetShowFields_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ShowFields = p0;
			}
#pragma warning restore 0169

			/// <summary>
			/// The int is passed through as given; nothing on the C# side checks which values are
			/// allowed.
			/// </summary>
			public virtual unsafe int ShowFields {
				[Register ("getShowFields", "()I", "GetGetShowFieldsHandler")]
				get {
					const string __id = "getShowFields.()I";
			
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}

				[Register ("setShowFields", "(I)V", "GetSetShowFields_IHandler")]
				set {
					const string __id = "setShowFields.(I)V";
			
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Reads the Java static CREATOR field on each access and wraps it; Android's
			/// Parcelable protocol uses this object to rebuild instances from a parcel. The new
			/// modifier hides an inherited member of the same name.
			/// </summary>
			[global::Android.Runtime.Register ("CREATOR")]
			public static new global::Android.OS.IParcelableCreator? Creator {
				get {
					return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same class handle as ThresholdClass, exposed internally for other parts of the
			/// assembly.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Cached delegate for the clone bridge.
			/// </summary>
			static Delegate cb_clone;
#pragma warning disable 0169
			static Delegate GetCloneHandler ()
			{
				if (cb_clone == null)
					cb_clone = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Clone);
				return cb_clone;
			}

			/// <summary>
			/// Calls the virtual Clone, so a C# override decides the copy Java receives, returned
			/// as a new local reference.
			/// </summary>
			static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Clone ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Java's clone here is declared to return a WalkRouteQuery, so the result is wrapped
			/// as that type rather than as a plain Object.
			/// </summary>
			[Register ("clone", "()Lcom/amap/api/services/route/RouteSearchV2$WalkRouteQuery;", "GetCloneHandler")]
			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery Clone ()
			{
				const string __id = "clone.()Lcom/amap/api/services/route/RouteSearchV2$WalkRouteQuery;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java copy; it is a separate Java object from this one.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for the describeContents bridge.
			/// </summary>
			static Delegate cb_describeContents;
#pragma warning disable 0169
			static Delegate GetDescribeContentsHandler ()
			{
				if (cb_describeContents == null)
					cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
				return cb_describeContents;
			}

			/// <summary>
			/// Returns the virtual DescribeContents result to Java.
			/// </summary>
			static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.DescribeContents ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards to Java's describeContents, part of the IParcelable contract; the returned
			/// flags come from Java unchanged.
			/// </summary>
			[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
			public virtual unsafe int DescribeContents ()
			{
				const string __id = "describeContents.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			/// <summary>
			/// Cached delegate for the writeToParcel bridge with a Parcel and int flags.
			/// </summary>
			static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
			static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
			{
				if (cb_writeToParcel_Landroid_os_Parcel_I == null)
					cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
				return cb_writeToParcel_Landroid_os_Parcel_I;
			}

			/// <summary>
			/// Called when Java serialises a managed subclass; both the query and the parcel are
			/// wrapped without taking ownership.
			/// </summary>
			static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
			{
				global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.WalkRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The null-forgiving operator assumes Java never passes a null parcel here.
				global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				// The raw int is cast to the flags enum; C# enum casts do not check the value, so
				// unknown bits pass through.
				global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
				__this.WriteToParcel (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Writes this query into the parcel by calling Java's writeToParcel; the flags are
			/// sent as their int value.
			/// </summary>
			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
			public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
			{
				const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null parcel becomes a zero handle rather than being rejected on the C# side.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((int) p1);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the parcel wrapper reachable until the Java call returns, so its
					// handle is not released during the call.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']/constructor[@name='RouteSearchV2.WalkRouteQuery' and count(parameter)=1 and parameter[1][@jni-type='com.amap.api.services.route.RouteSearchV2$FromAndTo']]"
			[global::Android.Runtime.Register (".ctor", "(Lcom/amap/api/services/route/RouteSearchV2$FromAndTo;)V", "")]
			public unsafe WalkRouteQuery (global::Com.Amap.Api.Services.Route.RouteSearchV2.FromAndTo? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Creates the Java query for the given endpoints; a handle already attached means
				// the peer exists, so no second Java object is made.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null FromAndTo is forwarded as a zero handle.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The signature string selects the FromAndTo constructor and must match the
					// one passed to FinishCreateInstance.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/amap/api/services/route/RouteSearchV2$FromAndTo;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/amap/api/services/route/RouteSearchV2$FromAndTo;)V", this, __args);
				} finally {
					// Keeps the endpoints wrapper reachable until construction has finished using
					// its handle.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']/constructor[@name='RouteSearchV2.WalkRouteQuery' and count(parameter)=1 and parameter[1][@jni-type='android.os.Parcel']]"
			[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
			public unsafe WalkRouteQuery (global::Android.OS.Parcel? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Rebuilds a query from a parcel through the Java (Parcel) constructor, the path
				// the CREATOR object uses when unparceling.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null parcel is forwarded as a zero handle; the Java constructor decides
					// how to handle it.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
				} finally {
					// Keeps the parcel wrapper alive until construction has finished.
					global::System.GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2']/constructor[@name='RouteSearchV2.WalkRouteQuery' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe WalkRouteQuery () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Creates a Java query with no endpoints set, skipped when a peer is already
				// attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniObjectReference o;
					// GetType() lets a C# subclass get a matching Java instance.
					o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

		}

		/// <summary>
		/// The Register attribute names an Invoker type used to present a Java-side listener as
		/// this interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$OnRoutePlanSearchListener", "", "Com.Amap.Api.Services.Route.RouteSearchV2/IOnRoutePlanSearchListenerInvoker")]
		public interface IOnRoutePlanSearchListener : IJavaObject, IDisposable, IJavaPeerable
		{
			/// <summary>
			/// Each handler string names the connector method, its Invoker type and the
			/// AndroidMapBinding assembly, all of which must match for the Java callback to reach
			/// C#; p1 arrives as a raw int next to the result.
			/// </summary>
			[Register ("onDriveRoutePlanSearched", "(Lcom/amap/api/services/route/DriveRoutePlanResult;I)V", "GetOnDriveRoutePlanSearched_Lcom_amap_api_services_route_DriveRoutePlanResult_IHandler:Com.Amap.Api.Services.Route.RouteSearchV2/IOnRoutePlanSearchListenerInvoker, AndroidMapBinding")]
			void OnDriveRoutePlanSearched (global::Com.Amap.Api.Services.Route.DriveRoutePlanResult p0, int p1);
		}

		/// <summary>
		/// One interface carries callbacks for four kinds of route result, so an implementer must
		/// provide all four methods.
		/// </summary>
		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$OnRouteSearchListener", "", "Com.Amap.Api.Services.Route.RouteSearchV2/IOnRouteSearchListenerInvoker")]
		public interface IOnRouteSearchListener : IJavaObject, IDisposable, IJavaPeerable
		{
			/// <summary>
			/// Receives the bus result object and an int status value from Java.
			/// </summary>
			[Register ("onBusRouteSearched", "(Lcom/amap/api/services/route/BusRouteResultV2;I)V", "GetOnBusRouteSearched_Lcom_amap_api_services_route_BusRouteResultV2_IHandler:Com.Amap.Api.Services.Route.RouteSearchV2/IOnRouteSearchListenerInvoker, AndroidMapBinding")]
			void OnBusRouteSearched (global::Com.Amap.Api.Services.Route.BusRouteResultV2 p0, int p1);

			/// <summary>
			/// Same callback shape, for a drive result.
			/// </summary>
			[Register ("onDriveRouteSearched", "(Lcom/amap/api/services/route/DriveRouteResultV2;I)V", "GetOnDriveRouteSearched_Lcom_amap_api_services_route_DriveRouteResultV2_IHandler:Com.Amap.Api.Services.Route.RouteSearchV2/IOnRouteSearchListenerInvoker, AndroidMapBinding")]
			void OnDriveRouteSearched (global::Com.Amap.Api.Services.Route.DriveRouteResultV2 p0, int p1);

			/// <summary>
			/// Same callback shape, for a ride result.
			/// </summary>
			[Register ("onRideRouteSearched", "(Lcom/amap/api/services/route/RideRouteResultV2;I)V", "GetOnRideRouteSearched_Lcom_amap_api_services_route_RideRouteResultV2_IHandler:Com.Amap.Api.Services.Route.RouteSearchV2/IOnRouteSearchListenerInvoker, AndroidMapBinding")]
			void OnRideRouteSearched (global::Com.Amap.Api.Services.Route.RideRouteResultV2 p0, int p1);

			/// <summary>
			/// Same callback shape, for a walk result.
			/// </summary>
			[Register ("onWalkRouteSearched", "(Lcom/amap/api/services/route/WalkRouteResultV2;I)V", "GetOnWalkRouteSearched_Lcom_amap_api_services_route_WalkRouteResultV2_IHandler:Com.Amap.Api.Services.Route.RouteSearchV2/IOnRouteSearchListenerInvoker, AndroidMapBinding")]
			void OnWalkRouteSearched (global::Com.Amap.Api.Services.Route.WalkRouteResultV2 p0, int p1);
		}

		/// <summary>
		/// A separate listener interface for the truck search callback.
		/// </summary>
		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$OnTruckRouteSearchListener", "", "Com.Amap.Api.Services.Route.RouteSearchV2/IOnTruckRouteSearchListenerInvoker")]
		public interface IOnTruckRouteSearchListener : IJavaObject, IDisposable, IJavaPeerable
		{
			/// <summary>
			/// The TruckRouteRestult type name is used exactly as registered; renaming it would
			/// break the JNI signature match.
			/// </summary>
			[Register ("onTruckRouteSearched", "(Lcom/amap/api/services/route/TruckRouteRestult;I)V", "GetOnTruckRouteSearched_Lcom_amap_api_services_route_TruckRouteRestult_IHandler:Com.Amap.Api.Services.Route.RouteSearchV2/IOnTruckRouteSearchListenerInvoker, AndroidMapBinding")]
			void OnTruckRouteSearched (global::Com.Amap.Api.Services.Route.TruckRouteRestult p0, int p1);
		}
	}

}
