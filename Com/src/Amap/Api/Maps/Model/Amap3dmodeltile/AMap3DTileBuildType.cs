/*
 * Exposes a set of string code constants, each tied to a Java static field name, and the standard
 * peer plumbing that lets a managed object wrap or create an instance of the matching Java class.
 * The constants are C# consts, so their values are compiled into calling code and reading them
 * never calls into Java. One shared peer-members object, built once for the type, supplies the
 * class handle, both threshold properties and the constructor's JNI lookups.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Maps.Model.Amap3dmodeltile
{
    /// <summary>
    /// Binds this managed type to the named Java class; DoNotGenerateAcw tells the build not to
    /// generate a Java callable wrapper for it, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/amap/api/maps/model/amap3dmodeltile/AMap3DTileBuildType", DoNotGenerateAcw = true)]
    public class AMap3DTileBuildType : global::Java.Lang.Object
    {

        /// <summary>
        /// Each attribute names the Java field a constant corresponds to. The values are strings,
        /// so a build type is matched with string equality, not numeric comparison: "3011" equals
        /// AccommodationBuilding, but a value like "3011.0" does not.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("ACCOMMODATION_BUILDING")]
        public const string AccommodationBuilding = (string) "3011";

        [global::Android.Runtime.RegisterAttribute ("ACCOMMODATION_BUILDING_SPECIAL")]
        public const string AccommodationBuildingSpecial = (string) "3022";

        [global::Android.Runtime.RegisterAttribute ("AIRPORT_TERMINAL")]
        public const string AirportTerminal = (string) "3103";

        [global::Android.Runtime.RegisterAttribute ("BUSINESS_BUILDING")]
        public const string BusinessBuilding = (string) "3012";

        [global::Android.Runtime.RegisterAttribute ("COACH_STATION")]
        public const string CoachStation = (string) "3102";

        [global::Android.Runtime.RegisterAttribute ("EDUCATIONAL_BUILDING")]
        public const string EducationalBuilding = (string) "3014";

        [global::Android.Runtime.RegisterAttribute ("ENTERTAINMENT_BUILDING")]
        public const string EntertainmentBuilding = (string) "3013";

        [global::Android.Runtime.RegisterAttribute ("HOUSING")]
        public const string Housing = (string) "3000";

        [global::Android.Runtime.RegisterAttribute ("INDUSTRIAL_AGRICULTURAL_BUILDING")]
        public const string IndustrialAgriculturalBuilding = (string) "3017";

        [global::Android.Runtime.RegisterAttribute ("LIVING_BUILDING_SPECIAL")]
        public const string LivingBuildingSpecial = (string) "3023";

        [global::Android.Runtime.RegisterAttribute ("MEDICAL_BUILDING")]
        public const string MedicalBuilding = (string) "3016";

        [global::Android.Runtime.RegisterAttribute ("PUBLIC_BUILDING")]
        public const string PublicBuilding = (string) "3015";

        [global::Android.Runtime.RegisterAttribute ("SPORTS_BUILDING")]
        public const string SportsBuilding = (string) "3010";

        [global::Android.Runtime.RegisterAttribute ("SPORTS_BUILDING_SPECIAL")]
        public const string SportsBuildingSpecial = (string) "3024";

        [global::Android.Runtime.RegisterAttribute ("SPORTS_GROUND")]
        public const string SportsGround = (string) "3201";

        [global::Android.Runtime.RegisterAttribute ("TEACHING_BUILDING_SPECIAL")]
        public const string TeachingBuildingSpecial = (string) "3021";

        [global::Android.Runtime.RegisterAttribute ("The_GREAT_WALL")]
        public const string TheGREATWALL = (string) "3301";

        [global::Android.Runtime.RegisterAttribute ("TRAFFIC_BUILDING")]
        public const string TrafficBuilding = (string) "3100";

        [global::Android.Runtime.RegisterAttribute ("TRAIN_STATION")]
        public const string TrainStation = (string) "3101";

        [global::Android.Runtime.RegisterAttribute ("WALL")]
        public const string Wall = (string) "3300";
        /// <summary>
        /// Created once per type and shared by every instance; it resolves the Java class from its
        /// JNI name and finds constructors by their JNI signature.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/amap/api/maps/model/amap3dmodeltile/AMap3DTileBuildType", typeof (AMap3DTileBuildType));
        /// <summary>
        /// Raw JNI handle of the Java class, read from the same shared members as JniPeerMembers
        /// and ThresholdClass, so all three always refer to one class.
        /// </summary>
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
        /// Wraps an existing Java reference instead of creating a new object; transfer says whether
        /// this peer takes ownership of the handle or leaves it to the caller.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required to satisfy 'new(IntPtr, JniHandleOwnership)' overload resolution.")]
        protected AMap3DTileBuildType (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance through its no-argument constructor, whose JNI signature is
        /// "()V".
        /// </summary>
        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe AMap3DTileBuildType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java object exists and this peer is bound to
            // it, so returning here prevents a second Java instance from being created.
            if (Handle != IntPtr.Zero)
                return;

            // The three steps must run in this order: Start obtains the new Java object, SetHandle
            // binds it to this peer and takes ownership of the local reference, and Finish
            // completes construction with this peer already in place.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

    }
}
