/*
 * Wraps a Java options object that holds a string type and two float factors, mapping each C#
 * property directly onto a Java instance field through JNI. Nothing is cached on the managed side,
 * so every get reads the Java field and every set writes it, and a change made from Java shows up
 * at once. The three-argument constructor creates the Java object by passing a string and two
 * floats in the order of its JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Maps.Model.Amap3dmodeltile
{
    [global::Android.Runtime.RegisterAttribute("com/amap/api/maps/model/amap3dmodeltile/AMap3DTileBuildingMaterialOptions", DoNotGenerateAcw = true)]
    public class AMap3DTileBuildingMaterialOptions : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared by all instances; the field accessors and the constructor look up their JNI
        /// members through it by name and signature.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/amap/api/maps/model/amap3dmodeltile/AMap3DTileBuildingMaterialOptions", typeof (AMap3DTileBuildingMaterialOptions));
        internal static nint class_ref {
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
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this peer takes ownership of
        /// it.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required to satisfy 'new(IntPtr, JniHandleOwnership)' overload resolution.")]
        protected AMap3DTileBuildingMaterialOptions (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The accessor key is the Java field name plus its JNI type code, F for float; both must
        /// match the Java class or the field lookup fails.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("metallicFactor")]
        public float MetallicFactor {
            get {
                return _members.InstanceFields.GetSingleValue ("metallicFactor.F", this);
            }
            set {
                _members.InstanceFields.SetValue ("metallicFactor.F", this, value);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("roughnessFactor")]
        public float RoughnessFactor {
            get {
                return _members.InstanceFields.GetSingleValue ("roughnessFactor.F", this);
            }
            set {
                _members.InstanceFields.SetValue ("roughnessFactor.F", this, value);
            }
        }

        [global::Android.Runtime.RegisterAttribute ("type")]
        public string? Type {
            get {
                // The field read returns a local reference; GetString turns it into a managed
                // string and, with TransferLocalRef, releases that reference, so repeated reads do
                // not pile up local references.
                return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("type.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            set {
                // Makes a temporary Java string; the field keeps its own reference once set, so
                // the local one is deleted in finally even if the write throws.
                var __id = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue ("type.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (__id));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (__id);
                }
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.amap.api.maps.model.amap3dmodeltile']/class[@name='AMap3DTileBuildingMaterialOptions']/constructor[@name='AMap3DTileBuildingMaterialOptions' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
        [global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;FF)V", "")]
        public unsafe AMap3DTileBuildingMaterialOptions (string? p0, float p1, float p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set means the Java object already exists, so no second one is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // The Java string for p0 is a local reference that must outlive construction, which is
            // why it is released only in finally.
            var __id = JNIEnv.NewString (p0);
            try {
                // Three argument slots on the stack, filled in signature order: the string, then
                // p1 and p2 as the two floats.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (__id);
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;FF)V", GetType (), __args);
                // The handle is bound before FinishCreateInstance so the peer is in place while
                // the Java constructor completes.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;FF)V", this, __args);
            } finally {
                // Runs even when construction throws, so the temporary string reference is always
                // freed.
                JNIEnv.DeleteLocalRef (__id);
            }
        }
    }
}
