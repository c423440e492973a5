/*
 * Wraps the Java class GLTFOverlayOptions so managed code can build and read its options. Each
 * property and method forwards to the Java method named in its Register attribute, using the
 * shared _members table to resolve method IDs. The static n_* callbacks, reached through the
 * Get*Handler methods, let Java calls land on managed overrides. The altitude, scale, latLng,
 * modelData, rotationDegree and uriResources methods return a GLTFOverlayOptions wrapper, so calls
 * can be chained, while the getters read values back from Java. Objects cross the boundary as
 * handles wrapped by GetObject, lists go through JavaList, and byte arrays are copied in both
 * directions. A Java peer comes from the public or Parcel constructor, which create a new Java
 * object, or from the handle constructor, which wraps an existing one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Util;
using Android.OS;

namespace Com.Amap.Api.Maps.Model
{
    [global::Android.Runtime.Register("com/amap/api/maps/model/GLTFOverlayOptions", DoNotGenerateAcw=true)]
    public partial class GLTFOverlayOptions : global::Com.Amap.Api.Maps.Model.BaseOptions, global::Android.OS.IParcelable, global::Java.Lang.ICloneable
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/field[@name='CREATOR']"
        [Register("CREATOR")]
        public static global::Com.Amap.Api.Maps.Model.GLTFOverlayOptionsCreator Creator {
            // Each read fetches the static CREATOR field again and wraps it; TransferLocalRef
            // hands the local reference from the field read to the wrapper, so the caller has
            // nothing to release.
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptionsCreator>(_members.StaticFields.GetObjectValue("CREATOR.Lcom/amap/api/maps/model/GLTFOverlayOptionsCreator;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// JNI class handle for the Java class bound by _members; 'new' hides the inherited
        /// class_ref so code in this type resolves against this class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning this type's _members makes lookups made through the base wrapper resolve
            // method IDs against this Java class rather than the base one.
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Reads the same handle as class_ref, so both always name the one Java class this
            // wrapper binds.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // The managed counterpart of ThresholdClass: the typeof(GLTFOverlayOptions) given when
            // _members is built.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists: the handle and its ownership mode go straight
        /// to the base, and no Java constructor runs.
        /// </summary>
        protected GLTFOverlayOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Maps to the Java no-argument constructor; the base call starts with no handle so the
        /// body can create the Java peer itself.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe GLTFOverlayOptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already present when the Java side created this object first and is now
            // building its managed peer; in that case no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() lets a managed subclass be created as its own Java class.
            // SetHandle must bind the new object to this wrapper before FinishCreateInstance
            // completes construction against it, so the three steps must stay in this order.
            global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // TransferLocalRef lets the wrapper take over the local reference from the start step,
            // so it needs no release here.
            SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Delegate cache for the getAltitude callback; it stays null until GetGetAltitudeHandler
        /// first runs and is reused for every later request.
        /// </summary>
        static Delegate? cb_getAltitude;
#pragma warning disable 0169
        /// <summary>
        /// Named as the third argument of the Register attribute on Altitude's getter, which is how
        /// the runtime finds the callback when Java needs a managed implementation. Keeping the
        /// delegate in a static field keeps it rooted, so it is not collected while native code
        /// holds a pointer to it.
        /// </summary>
        static Delegate GetGetAltitudeHandler ()
        {
            // The check takes no lock, so two threads may each build a delegate; both wrap the
            // same method, and the last write is kept.
            if (cb_getAltitude == null)
                cb_getAltitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetAltitude);
            return cb_getAltitude;
        }

        /// <summary>
        /// Entry point for Java calls. The incoming this pointer is wrapped without taking
        /// ownership, because the reference belongs to the Java caller. The value is then read
        /// through the managed property, so an override in a subclass supplies it.
        /// </summary>
        static double n_GetAltitude (IntPtr jnienv, IntPtr native__this)
        {
            // The null-forgiving operator assumes a Java caller always passes a live, non-null
            // receiver.
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Altitude;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only in this wrapper. Each read is a fresh JNI call, and nothing is cached on the
        /// managed side.
        /// </summary>
        public virtual unsafe double Altitude {
            [Register ("getAltitude", "()D", "GetGetAltitudeHandler")]
            get {
                // Key in name.signature form; _members resolves and caches the Java method ID for
                // it, and ()D means no arguments and a double result.
                const string __id = "getAltitude.()D";
                try {
                    // A virtual invocation, so an override of getAltitude in a Java subclass runs.
                    // Null is passed because the method takes no arguments.
                    var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the isClickable callback delegate, filled on first use by
        /// GetIsClickableHandler.
        /// </summary>
        static Delegate? cb_isClickable;
#pragma warning disable 0169
        static Delegate GetIsClickableHandler ()
        {
            if (cb_isClickable == null)
                cb_isClickable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsClickable);
            return cb_isClickable;
        }

        /// <summary>
        /// Java-to-managed bridge for isClickable; it reads through the Clickable property so an
        /// overridden getter applies.
        /// </summary>
        static bool n_IsClickable (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Clickable;
        }
#pragma warning restore 0169

        /// <summary>
        /// A separate cache for the setter callback, since isClickable and setClickable are
        /// distinct Java methods, each with its own handler.
        /// </summary>
        static Delegate? cb_setClickable_Z;
#pragma warning disable 0169
        static Delegate GetSetClickable_ZHandler ()
        {
            if (cb_setClickable_Z == null)
                cb_setClickable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetClickable_Z);
            return cb_setClickable_Z;
        }

        /// <summary>
        /// Java passes the new flag as p0; assigning the property runs the managed setter,
        /// including any override in a subclass.
        /// </summary>
        static void n_SetClickable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Clickable = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Both accessors go to Java on every use; the managed wrapper holds no copy of the flag.
        /// </summary>
        public virtual unsafe bool Clickable {
            [Register ("isClickable", "()Z", "GetIsClickableHandler")]
            get {
                const string __id = "isClickable.()Z";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }

            // (Z)V: one boolean argument and no result.
            [Register ("setClickable", "(Z)V", "GetSetClickable_ZHandler")]
            set {
                const string __id = "setClickable.(Z)V";
                try {
                    // A one-slot argument array on the stack. It lives only for this call, which
                    // is enough because the value is passed by value into the JNI invocation.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the getCurrentAnimationIndex callback delegate, created once and then shared.
        /// </summary>
        static Delegate? cb_getCurrentAnimationIndex;
#pragma warning disable 0169
        static Delegate GetGetCurrentAnimationIndexHandler ()
        {
            if (cb_getCurrentAnimationIndex == null)
                cb_getCurrentAnimationIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentAnimationIndex);
            return cb_getCurrentAnimationIndex;
        }

        /// <summary>
        /// Returns the managed property's int to Java, so a subclass override decides the index
        /// Java sees.
        /// </summary>
        static int n_GetCurrentAnimationIndex (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.CurrentAnimationIndex;
        }
#pragma warning restore 0169

        /// <summary>
        /// Setter callback cache; the _I suffix mirrors the single int parameter in the JNI
        /// signature.
        /// </summary>
        static Delegate? cb_setCurrentAnimationIndex_I;
#pragma warning disable 0169
        static Delegate GetSetCurrentAnimationIndex_IHandler ()
        {
            if (cb_setCurrentAnimationIndex_I == null)
                cb_setCurrentAnimationIndex_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCurrentAnimationIndex_I);
            return cb_setCurrentAnimationIndex_I;
        }

        /// <summary>
        /// Bridge for setCurrentAnimationIndex: the int from Java goes to the managed setter
        /// unchanged.
        /// </summary>
        static void n_SetCurrentAnimationIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.CurrentAnimationIndex = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// An int passed straight to and from Java with no range check in this wrapper, so any
        /// bounds on the index are decided on the Java side.
        /// </summary>
        public virtual unsafe int CurrentAnimationIndex {
            [Register ("getCurrentAnimationIndex", "()I", "GetGetCurrentAnimationIndexHandler")]
            get {
                const string __id = "getCurrentAnimationIndex.()I";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }

            [Register ("setCurrentAnimationIndex", "(I)V", "GetSetCurrentAnimationIndex_IHandler")]
            set {
                const string __id = "setCurrentAnimationIndex.(I)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The new index fills the only argument slot, matching (I)V.
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the isDraggable callback delegate.
        /// </summary>
        static Delegate? cb_isDraggable;
#pragma warning disable 0169
        static Delegate GetIsDraggableHandler ()
        {
            if (cb_isDraggable == null)
                cb_isDraggable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDraggable);
            return cb_isDraggable;
        }

        /// <summary>
        /// Bridge for isDraggable; reads the managed Draggable property so a subclass getter can
        /// answer Java.
        /// </summary>
        static bool n_IsDraggable (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Draggable;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cache for the setDraggable callback delegate, kept apart from the getter's.
        /// </summary>
        static Delegate? cb_setDraggable_Z;
#pragma warning disable 0169
        static Delegate GetSetDraggable_ZHandler ()
        {
            if (cb_setDraggable_Z == null)
                cb_setDraggable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDraggable_Z);
            return cb_setDraggable_Z;
        }

        /// <summary>
        /// Bridge for setDraggable; forwards the boolean from Java into the managed setter.
        /// </summary>
        static void n_SetDraggable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Draggable = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Follows the same shape as Clickable: the getter calls isDraggable, the setter calls
        /// setDraggable, and each use is a direct JNI call.
        /// </summary>
        public virtual unsafe bool Draggable {
            [Register ("isDraggable", "()Z", "GetIsDraggableHandler")]
            get {
                const string __id = "isDraggable.()Z";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }

            [Register ("setDraggable", "(Z)V", "GetSetDraggable_ZHandler")]
            set {
                const string __id = "setDraggable.(Z)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The boolean is wrapped in a JniArgumentValue to match the Z in (Z)V.
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the getInfoWindowView callback delegate.
        /// </summary>
        static Delegate? cb_getInfoWindowView;
#pragma warning disable 0169
        static Delegate GetGetInfoWindowViewHandler ()
        {
            if (cb_getInfoWindowView == null)
                cb_getInfoWindowView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInfoWindowView);
            return cb_getInfoWindowView;
        }

        /// <summary>
        /// Returns a new local reference to the Java object behind the managed result; a null
        /// managed value becomes a null handle, so Java receives null.
        /// </summary>
        static IntPtr n_GetInfoWindowView (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.InfoWindowView);
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only here; InvokeInfoWindowView is the Java method in this class that takes a
        /// BitmapDescriptor.
        /// </summary>
        public virtual unsafe global::Com.Amap.Api.Maps.Model.BitmapDescriptor? InfoWindowView {
            [Register ("getInfoWindowView", "()Lcom/amap/api/maps/model/BitmapDescriptor;", "GetGetInfoWindowViewHandler")]
            get {
                const string __id = "getInfoWindowView.()Lcom/amap/api/maps/model/BitmapDescriptor;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // GetObject reuses an existing wrapper for the same Java object when there is
                    // one and takes ownership of the local reference; a null Java result gives
                    // null, hence the nullable type.
                    return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BitmapDescriptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the isInfoWindowShow callback delegate.
        /// </summary>
        static Delegate? cb_isInfoWindowShow;
#pragma warning disable 0169
        static Delegate GetIsInfoWindowShowHandler ()
        {
            if (cb_isInfoWindowShow == null)
                cb_isInfoWindowShow = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInfoWindowShow);
            return cb_isInfoWindowShow;
        }

        /// <summary>
        /// Bridge for isInfoWindowShow; Java gets the managed IsInfoWindowShow value.
        /// </summary>
        static bool n_IsInfoWindowShow (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.IsInfoWindowShow;
        }
#pragma warning restore 0169

        /// <summary>
        /// A read-only boolean fetched from Java on each access; no setter is bound for it in this
        /// wrapper.
        /// </summary>
        public virtual unsafe bool IsInfoWindowShow {
            [Register ("isInfoWindowShow", "()Z", "GetIsInfoWindowShowHandler")]
            get {
                const string __id = "isInfoWindowShow.()Z";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the getLatLng callback delegate.
        /// </summary>
        static Delegate? cb_getLatLng;
#pragma warning disable 0169
        static Delegate GetGetLatLngHandler ()
        {
            if (cb_getLatLng == null)
                cb_getLatLng = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLatLng);
            return cb_getLatLng;
        }

        /// <summary>
        /// Hands Java a local reference to the managed LatLng result, or null when the property
        /// returns null.
        /// </summary>
        static IntPtr n_GetLatLng (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.LatLng);
        }
#pragma warning restore 0169

        /// <summary>
        /// Nullable, because Java may return null here; InvokeLatLng also accepts null.
        /// </summary>
        public virtual unsafe global::Com.Amap.Api.Maps.Model.LatLng? LatLng {
            [Register ("getLatLng", "()Lcom/amap/api/maps/model/LatLng;", "GetGetLatLngHandler")]
            get {
                const string __id = "getLatLng.()Lcom/amap/api/maps/model/LatLng;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Wraps the returned LatLng and takes ownership of its local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.LatLng> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the getMaxZoom callback delegate.
        /// </summary>
        static Delegate? cb_getMaxZoom;
#pragma warning disable 0169
        static Delegate GetGetMaxZoomHandler ()
        {
            if (cb_getMaxZoom == null)
                cb_getMaxZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetMaxZoom);
            return cb_getMaxZoom;
        }

        /// <summary>
        /// Bridge for getMaxZoom; Java receives the float from the managed MaxZoom property.
        /// </summary>
        static float n_GetMaxZoom (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.MaxZoom;
        }
#pragma warning restore 0169

        /// <summary>
        /// ()F maps the Java float result to a C# float through InvokeVirtualSingleMethod.
        /// </summary>
        public virtual unsafe float MaxZoom {
            [Register ("getMaxZoom", "()F", "GetGetMaxZoomHandler")]
            get {
                const string __id = "getMaxZoom.()F";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the getMinZoom callback delegate.
        /// </summary>
        static Delegate? cb_getMinZoom;
#pragma warning disable 0169
        static Delegate GetGetMinZoomHandler ()
        {
            if (cb_getMinZoom == null)
                cb_getMinZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetMinZoom);
            return cb_getMinZoom;
        }

        /// <summary>
        /// Bridge for getMinZoom, returning the managed MinZoom value to Java.
        /// </summary>
        static float n_GetMinZoom (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.MinZoom;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only float from Java. SetZoomRange is the only member in this class that sends zoom
        /// values to Java.
        /// </summary>
        public virtual unsafe float MinZoom {
            [Register ("getMinZoom", "()F", "GetGetMinZoomHandler")]
            get {
                const string __id = "getMinZoom.()F";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the getScale callback delegate.
        /// </summary>
        static Delegate? cb_getScale;
#pragma warning disable 0169
        static Delegate GetGetScaleHandler ()
        {
            if (cb_getScale == null)
                cb_getScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetScale);
            return cb_getScale;
        }

        /// <summary>
        /// Bridge for getScale; reads the managed Scale property.
        /// </summary>
        static double n_GetScale (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Scale;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read-only double. The Java scale method is reached through InvokeScale, which returns
        /// options rather than a value.
        /// </summary>
        public virtual unsafe double Scale {
            [Register ("getScale", "()D", "GetGetScaleHandler")]
            get {
                const string __id = "getScale.()D";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the getUriResources callback delegate.
        /// </summary>
        static Delegate? cb_getUriResources;
#pragma warning disable 0169
        static Delegate GetGetUriResourcesHandler ()
        {
            if (cb_getUriResources == null)
                cb_getUriResources = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUriResources);
            return cb_getUriResources;
        }

        /// <summary>
        /// JavaList.ToLocalJniHandle turns the managed list into a Java list reference for the
        /// caller.
        /// </summary>
        static IntPtr n_GetUriResources (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<global::Com.Amap.Api.Maps.Model.GLTFResourceIterm>.ToLocalJniHandle (__this.UriResources);
        }
#pragma warning restore 0169

        /// <summary>
        /// Exposes the Java java.util.List as a managed IList of GLTFResourceIterm; the Java
        /// signature carries no element type, so the element type comes from this binding.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.GLTFResourceIterm>? UriResources {
            [Register ("getUriResources", "()Ljava/util/List;", "GetGetUriResourcesHandler")]
            get {
                const string __id = "getUriResources.()Ljava/util/List;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // FromJniHandle wraps the returned list as a JavaList and takes over the local
                    // reference; a null Java list yields null.
                    return global::Android.Runtime.JavaList<global::Com.Amap.Api.Maps.Model.GLTFResourceIterm>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the getXDegree callback delegate.
        /// </summary>
        static Delegate? cb_getXDegree;
#pragma warning disable 0169
        static Delegate GetGetXDegreeHandler ()
        {
            if (cb_getXDegree == null)
                cb_getXDegree = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetXDegree);
            return cb_getXDegree;
        }

        /// <summary>
        /// Bridge for getXDegree, returning the managed XDegree value.
        /// </summary>
        static double n_GetXDegree (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.XDegree;
        }
#pragma warning restore 0169

        /// <summary>
        /// Like YDegree and ZDegree, a double read through a no-argument Java getter;
        /// RotationDegree is the method that takes three doubles at once.
        /// </summary>
        public virtual unsafe double XDegree {
            [Register ("getXDegree", "()D", "GetGetXDegreeHandler")]
            get {
                const string __id = "getXDegree.()D";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the getYDegree callback delegate.
        /// </summary>
        static Delegate? cb_getYDegree;
#pragma warning disable 0169
        static Delegate GetGetYDegreeHandler ()
        {
            if (cb_getYDegree == null)
                cb_getYDegree = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetYDegree);
            return cb_getYDegree;
        }

        /// <summary>
        /// Bridge for getYDegree, returning the managed YDegree value.
        /// </summary>
        static double n_GetYDegree (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.YDegree;
        }
#pragma warning restore 0169

        public virtual unsafe double YDegree {
            [Register ("getYDegree", "()D", "GetGetYDegreeHandler")]
            get {
                const string __id = "getYDegree.()D";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the getZDegree callback delegate.
        /// </summary>
        static Delegate? cb_getZDegree;
#pragma warning disable 0169
        static Delegate GetGetZDegreeHandler ()
        {
            if (cb_getZDegree == null)
                cb_getZDegree = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetZDegree);
            return cb_getZDegree;
        }

        /// <summary>
        /// Bridge for getZDegree, returning the managed ZDegree value.
        /// </summary>
        static double n_GetZDegree (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ZDegree;
        }
#pragma warning restore 0169

        public virtual unsafe double ZDegree {
            [Register ("getZDegree", "()D", "GetGetZDegreeHandler")]
            get {
                const string __id = "getZDegree.()D";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cache for the altitude(double) callback delegate; the _D suffix tracks the double
        /// parameter.
        /// </summary>
        static Delegate? cb_altitude_D;
#pragma warning disable 0169
        static Delegate GetInvokeAltitude_DHandler ()
        {
            if (cb_altitude_D == null)
                cb_altitude_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_InvokeAltitude_D);
            return cb_altitude_D;
        }

        /// <summary>
        /// Bridge for altitude(double): calls the managed InvokeAltitude and turns its result into
        /// a local reference for the Java caller.
        /// </summary>
        static IntPtr n_InvokeAltitude_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.InvokeAltitude (p0));
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='altitude' and count(parameter)=1 and parameter[1][@type='double']]"
        [Register ("altitude", "(D)Lcom/amap/api/maps/model/GLTFOverlayOptions;", "GetInvokeAltitude_DHandler")]
        public virtual unsafe global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions InvokeAltitude (double p0)
        {
            // Unlike the Altitude getter, this Java method takes the value and returns a
            // GLTFOverlayOptions, so it can be chained with the other option methods.
            const string __id = "altitude.(D)Lcom/amap/api/maps/model/GLTFOverlayOptions;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The null-forgiving operator assumes Java never returns null from altitude; if
                // Java returns this same object, GetObject can hand back the existing wrapper.
                return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        /// <summary>
        /// Cache for the clone callback delegate.
        /// </summary>
        static Delegate? cb_clone;
#pragma warning disable 0169
        static Delegate GetCloneHandler ()
        {
            if (cb_clone == null)
                cb_clone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Clone);
            return cb_clone;
        }

        /// <summary>
        /// Bridge for clone; the managed Clone result goes back to Java as a new local reference.
        /// </summary>
        static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Clone ());
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='clone' and count(parameter)=0]"
        [Register ("clone", "()Lcom/amap/api/maps/model/GLTFOverlayOptions;", "GetCloneHandler")]
        public virtual unsafe global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions Clone ()
        {
            // ()L…GLTFOverlayOptions; means the Java clone is typed to this class, so no cast from
            // Object is needed here.
            const string __id = "clone.()Lcom/amap/api/maps/model/GLTFOverlayOptions;";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The returned Java object gets its own wrapper through GetObject unless one
                // already exists for it.
                return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        /// <summary>
        /// Cache for the describeContents callback delegate.
        /// </summary>
        static Delegate? cb_describeContents;
#pragma warning disable 0169
        static Delegate GetDescribeContentsHandler ()
        {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
            return cb_describeContents;
        }

        /// <summary>
        /// Bridge for describeContents, part of the Parcelable contract this class implements.
        /// </summary>
        static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.DescribeContents ();
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='describeContents' and count(parameter)=0]"
        [Register ("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents ()
        {
            const string __id = "describeContents.()I";
            try {
                // The int from Java is returned as is; this wrapper does not interpret its bits.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            } finally {
            }
        }

        /// <summary>
        /// Cache for the getModelData callback delegate.
        /// </summary>
        static Delegate? cb_getModelData;
#pragma warning disable 0169
        static Delegate GetGetModelDataHandler ()
        {
            if (cb_getModelData == null)
                cb_getModelData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModelData);
            return cb_getModelData;
        }

        static IntPtr n_GetModelData (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // JNIEnv.NewArray copies the managed bytes into a fresh Java byte[], so later changes
            // to either array are not shared.
            return JNIEnv.NewArray (__this.GetModelData ());
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='getModelData' and count(parameter)=0]"
        [Register ("getModelData", "()[B", "GetGetModelDataHandler")]
        public virtual unsafe byte[] GetModelData ()
        {
            const string __id = "getModelData.()[B";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetArray copies the Java byte[] into a new managed byte[] and, with
                // TransferLocalRef, releases the local reference. Edits to the result do not reach
                // the Java array; for example, a 1,024-byte Java array yields a separate
                // 1,024-element byte[].
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
            } finally {
            }
        }

        /// <summary>
        /// Cache for the infoWindowView(BitmapDescriptor) callback delegate; its name spells out
        /// the parameter type.
        /// </summary>
        static Delegate? cb_infoWindowView_Lcom_amap_api_maps_model_BitmapDescriptor_;
#pragma warning disable 0169
        static Delegate GetInvokeInfoWindowView_Lcom_amap_api_maps_model_BitmapDescriptor_Handler ()
        {
            if (cb_infoWindowView_Lcom_amap_api_maps_model_BitmapDescriptor_ == null)
                cb_infoWindowView_Lcom_amap_api_maps_model_BitmapDescriptor_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InvokeInfoWindowView_Lcom_amap_api_maps_model_BitmapDescriptor_);
            return cb_infoWindowView_Lcom_amap_api_maps_model_BitmapDescriptor_;
        }

        /// <summary>
        /// Java passes the descriptor by reference; it is wrapped without taking ownership, and it
        /// may be null.
        /// </summary>
        static void n_InvokeInfoWindowView_Lcom_amap_api_maps_model_BitmapDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Amap.Api.Maps.Model.BitmapDescriptor? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.BitmapDescriptor> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.InvokeInfoWindowView (p0);
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='infoWindowView' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.BitmapDescriptor']]"
        [Register ("infoWindowView", "(Lcom/amap/api/maps/model/BitmapDescriptor;)V", "GetInvokeInfoWindowView_Lcom_amap_api_maps_model_BitmapDescriptor_Handler")]
        public virtual unsafe void InvokeInfoWindowView (global::Com.Amap.Api.Maps.Model.BitmapDescriptor? p0)
        {
            // (…)V: takes the descriptor and returns nothing, unlike this class's other option
            // methods that return GLTFOverlayOptions.
            const string __id = "infoWindowView.(Lcom/amap/api/maps/model/BitmapDescriptor;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // KeepAlive keeps the descriptor wrapper, and so its Java reference, alive until
                // the JNI call ends, because the argument slot holds only the raw handle.
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cache for the latLng(LatLng) callback delegate.
        /// </summary>
        static Delegate? cb_latLng_Lcom_amap_api_maps_model_LatLng_;
#pragma warning disable 0169
        static Delegate GetInvokeLatLng_Lcom_amap_api_maps_model_LatLng_Handler ()
        {
            if (cb_latLng_Lcom_amap_api_maps_model_LatLng_ == null)
                cb_latLng_Lcom_amap_api_maps_model_LatLng_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_InvokeLatLng_Lcom_amap_api_maps_model_LatLng_);
            return cb_latLng_Lcom_amap_api_maps_model_LatLng_;
        }

        /// <summary>
        /// Bridge for latLng: wraps Java's LatLng argument, calls InvokeLatLng, and returns its
        /// result as a local reference.
        /// </summary>
        static IntPtr n_InvokeLatLng_Lcom_amap_api_maps_model_LatLng_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Amap.Api.Maps.Model.LatLng? p0 = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.LatLng> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.InvokeLatLng (p0));
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='latLng' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.LatLng']]"
        [Register ("latLng", "(Lcom/amap/api/maps/model/LatLng;)Lcom/amap/api/maps/model/GLTFOverlayOptions;", "GetInvokeLatLng_Lcom_amap_api_maps_model_LatLng_Handler")]
        public virtual unsafe global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions? InvokeLatLng (global::Com.Amap.Api.Maps.Model.LatLng? p0)
        {
            // Takes a LatLng and returns GLTFOverlayOptions, following the chaining shape of
            // altitude and scale.
            const string __id = "latLng.(Lcom/amap/api/maps/model/LatLng;)Lcom/amap/api/maps/model/GLTFOverlayOptions;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // No null-forgiving operator here, unlike InvokeAltitude, so a null from Java
                // comes back as null.
                return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps p0 reachable through the call for the same reason as in
                // InvokeInfoWindowView.
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cache for the modelData(byte[]) callback delegate.
        /// </summary>
        static Delegate? cb_modelData_arrayB;
#pragma warning disable 0169
        static Delegate GetModelData_arrayBHandler ()
        {
            if (cb_modelData_arrayB == null)
                cb_modelData_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ModelData_arrayB);
            return cb_modelData_arrayB;
        }

        /// <summary>
        /// Bridge for modelData(byte[]): the Java array is copied into a managed array and the
        /// managed method runs. Afterwards the managed bytes are copied back, so changes made to
        /// the buffer are seen by Java.
        /// </summary>
        static IntPtr n_ModelData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer, because the array reference belongs to the Java caller; a null Java
            // array gives null.
            byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The result is taken before the copy-back, so the copy includes every change made
            // during the call.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ModelData (p0));
            // Skipped for a null array, where there is nothing to copy.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
            return __ret;
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='modelData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register ("modelData", "([B)Lcom/amap/api/maps/model/GLTFOverlayOptions;", "GetModelData_arrayBHandler")]
        public virtual unsafe global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions? ModelData (byte[]? p0)
        {
            const string __id = "modelData.([B)Lcom/amap/api/maps/model/GLTFOverlayOptions;";
            // Copies p0 into a new Java byte[] and returns a local reference to it, or a null
            // handle when p0 is null; for example, a 3-byte array becomes a 3-element Java array.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the returned options and takes its local reference; the result may be
                // null.
                return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Copies the Java view of the array back into p0 so the caller's buffer matches
                // it, then frees the local reference. For a null p0 no Java array was made, so
                // both steps are skipped.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                // Keeps p0 reachable until the copy-back and release are finished.
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cache for the rotationDegree(double, double, double) callback delegate.
        /// </summary>
        static Delegate? cb_rotationDegree_DDD;
#pragma warning disable 0169
        static Delegate GetRotationDegree_DDDHandler ()
        {
            if (cb_rotationDegree_DDD == null)
                cb_rotationDegree_DDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, IntPtr>) n_RotationDegree_DDD);
            return cb_rotationDegree_DDD;
        }

        /// <summary>
        /// Bridge for rotationDegree; the three doubles from Java reach RotationDegree in the same
        /// order.
        /// </summary>
        static IntPtr n_RotationDegree_DDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.RotationDegree (p0, p1, p2));
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='rotationDegree' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
        [Register ("rotationDegree", "(DDD)Lcom/amap/api/maps/model/GLTFOverlayOptions;", "GetRotationDegree_DDDHandler")]
        public virtual unsafe global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions RotationDegree (double p0, double p1, double p2)
        {
            // Three doubles in and GLTFOverlayOptions out; p0, p1 and p2 go to the Java parameters
            // in that order.
            const string __id = "rotationDegree.(DDD)Lcom/amap/api/maps/model/GLTFOverlayOptions;";
            try {
                // Three stack slots filled in parameter order; each slot index must match its
                // position in the (DDD) signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        /// <summary>
        /// Cache for the scale(double) callback delegate.
        /// </summary>
        static Delegate? cb_scale_D;
#pragma warning disable 0169
        static Delegate GetInvokeScale_DHandler ()
        {
            if (cb_scale_D == null)
                cb_scale_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_InvokeScale_D);
            return cb_scale_D;
        }

        /// <summary>
        /// Bridge for scale(double), returning InvokeScale's result to Java as a local reference.
        /// </summary>
        static IntPtr n_InvokeScale_D (IntPtr jnienv, IntPtr native__this, double p0)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.InvokeScale (p0));
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='scale' and count(parameter)=1 and parameter[1][@type='double']]"
        [Register ("scale", "(D)Lcom/amap/api/maps/model/GLTFOverlayOptions;", "GetInvokeScale_DHandler")]
        public virtual unsafe global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions InvokeScale (double p0)
        {
            // Takes the scale as a double and returns GLTFOverlayOptions, unlike the Scale getter,
            // which only reads.
            const string __id = "scale.(D)Lcom/amap/api/maps/model/GLTFOverlayOptions;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Assumes a non-null result, as InvokeAltitude does.
                return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        /// <summary>
        /// Cache for the setZoomRange callback delegate; the _FF suffix marks its two float
        /// parameters.
        /// </summary>
        static Delegate? cb_setZoomRange_FF;
#pragma warning disable 0169
        static Delegate GetSetZoomRange_FFHandler ()
        {
            if (cb_setZoomRange_FF == null)
                cb_setZoomRange_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetZoomRange_FF);
            return cb_setZoomRange_FF;
        }

        /// <summary>
        /// Bridge for setZoomRange; passes both floats from Java to the managed method unchanged.
        /// </summary>
        static void n_SetZoomRange_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetZoomRange (p0, p1);
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='setZoomRange' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
        [Register ("setZoomRange", "(FF)V", "GetSetZoomRange_FFHandler")]
        public virtual unsafe void SetZoomRange (float p0, float p1)
        {
            // Returns nothing, unlike the chaining option methods. The two floats are passed in
            // order with no check in this wrapper that one is below the other.
            const string __id = "setZoomRange.(FF)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cache for the tapClick callback delegate.
        /// </summary>
        static Delegate? cb_tapClick;
#pragma warning disable 0169
        static Delegate GetTapClickHandler ()
        {
            if (cb_tapClick == null)
                cb_tapClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TapClick);
            return cb_tapClick;
        }

        /// <summary>
        /// Bridge for tapClick; Java's call reaches the managed TapClick so a subclass can override
        /// it.
        /// </summary>
        static void n_TapClick (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.TapClick ();
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='tapClick' and count(parameter)=0]"
        [Register ("tapClick", "()V", "GetTapClickHandler")]
        public virtual unsafe void TapClick ()
        {
            // No arguments and no result, so the call is a plain virtual void invocation with a
            // null argument pointer.
            const string __id = "tapClick.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cache for the uriResources(List) callback delegate.
        /// </summary>
        static Delegate? cb_uriResources_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetInvokeUriResources_Ljava_util_List_Handler ()
        {
            if (cb_uriResources_Ljava_util_List_ == null)
                cb_uriResources_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_InvokeUriResources_Ljava_util_List_);
            return cb_uriResources_Ljava_util_List_;
        }

        /// <summary>
        /// Wraps Java's list argument as a JavaList without taking ownership, calls
        /// InvokeUriResources, and hands its result back to Java.
        /// </summary>
        static IntPtr n_InvokeUriResources_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.GLTFResourceIterm>? p0 = global::Android.Runtime.JavaList<global::Com.Amap.Api.Maps.Model.GLTFResourceIterm>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.InvokeUriResources (p0));
        }
#pragma warning restore 0169

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='uriResources' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.amap.api.maps.model.GLTFResourceIterm&gt;']]"
        [Register ("uriResources", "(Ljava/util/List;)Lcom/amap/api/maps/model/GLTFOverlayOptions;", "GetInvokeUriResources_Ljava_util_List_Handler")]
        public virtual unsafe global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions InvokeUriResources (global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.GLTFResourceIterm>? p0)
        {
            const string __id = "uriResources.(Ljava/util/List;)Lcom/amap/api/maps/model/GLTFOverlayOptions;";
            // Converts p0 to a Java list local reference for the call; a null p0 gives a null
            // handle.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Amap.Api.Maps.Model.GLTFResourceIterm>.ToLocalJniHandle (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Assumes Java returns a non-null GLTFOverlayOptions here.
                return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Deleted after the call returns, whether or not it threw, so each call releases
                // the list reference it made.
                JNIEnv.DeleteLocalRef (native_p0);
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Cache for the writeToParcel callback delegate.
        /// </summary>
        static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
        static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        /// <summary>
        /// Bridge for writeToParcel; the parcel is wrapped without taking ownership, and the flags
        /// arrive as a raw int.
        /// </summary>
        static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
        {
            global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions __this = global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.GLTFOverlayOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            // The int flags are cast straight to the enum, so bits without a named member keep
            // their raw value.
            global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
            __this.WriteToParcel (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Builds the Java object from a Parcel. Being protected, it can be reached only from this
        /// class or a subclass.
        /// </summary>
        [Register (".ctor", "(Landroid/os/Parcel;)V", "")]
        protected unsafe GLTFOverlayOptions (global::Android.OS.Parcel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // As in the no-argument constructor, an existing handle means the Java peer already
            // exists, so nothing is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // The parcel argument goes to both the start and finish steps, since the Java
                // constructor that reads it runs as part of this two-step creation.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
            } finally {
                // Keeps the parcel wrapper alive until both steps are done, since the argument
                // slot holds only its handle.
                GC.KeepAlive (p0);
            }
        }

        // Metadados.xml XPath método referência: path="/api/package[@name='com.amap.api.maps.model']/class[@name='GLTFOverlayOptions']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
        [Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
        {
            // Writes this object's state through the Java writeToParcel; the managed side adds
            // nothing to the parcel itself.
            const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue ((int) p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the parcel wrapper alive for the length of the JNI call.
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Lookup table shared by every call in this class. It is built once per type from the JNI
        /// class name and the managed type, and it caches method IDs by their name.signature keys
        /// and the static CREATOR field. Every property, method and constructor here depends on it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/amap/api/maps/model/GLTFOverlayOptions", typeof (GLTFOverlayOptions));
    }
}
