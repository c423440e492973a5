/*
 * Wraps a Java MapPoi object so C# code can read and write its values through JNI, and lets Java
 * reach C# overrides of the same accessors. Every getter and setter builds a key of the form
 * name.signature. It hands that key and its arguments to the shared static _members table, which
 * finds the Java method and calls it on this object's handle. Calls from Java take the opposite
 * path: a static Get...Handler method named in each Register attribute lazily builds and caches a
 * delegate to an n_ method, which looks up the managed peer for the incoming handle and calls the
 * virtual property or method. The public constructor must create the Java object and bind its
 * handle before any accessor runs, since every call goes through that handle.
 */
using System;
using System.Text;
using Java.Interop;

namespace Com.Renlera.Base.AE.Gmap
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']"
	[global::Android.Runtime.Register ("com/renlera/base/ae/gmap/MapPoi", DoNotGenerateAcw=true)]
	public class MapPoi : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class MapPoi, taken from the shared _members table. The new
		/// modifier hides the base class member of the same name, so code in this type sees
		/// MapPoi's class and not the base one.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the same member table the accessors use. Lookups made
		/// through the base type then resolve against MapPoi's Java class rather than
		/// java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "_members.JniPeerType.PeerReference.Handle is not used when using nativeaot")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the Java class and managed type
		/// this wrapper was bound to. The runtime compares an instance against them to tell an
		/// exact MapPoi from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using method, property or type annotated with 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code. Type may be removed", Justification = "_members.JniPeerType.PeerReference.Handle is not used when using nativeaot")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "_members.ManagedPeerType.Type is not used when using nativeaot")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Yields typeof(MapPoi), as passed where _members is created at the end of the class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java MapPoi that already exists, for example one returned
		/// from a Java method. The transfer argument says whether this wrapper takes over the
		/// incoming reference or must leave it to the caller.
		/// </summary>
		protected MapPoi (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Maps this constructor to the Java no-argument constructor, signature ()V. The base call
		/// starts the wrapper with a zero handle, which the body then fills in.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MapPoi () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle at this point means the managed object is being attached to a Java
			// object that already exists. Creating another one would leave two Java objects behind
			// a single wrapper.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Passes this.GetType() rather than typeof(MapPoi). For a managed subclass, the Java
			// side is then created from that subclass's own Java class, so its overrides can be
			// reached from Java.
			global::Java.Interop.JniObjectReference result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Binds the new reference to this wrapper before construction is finished.
			// TransferLocalRef hands the local reference to the peer, which replaces it with a
			// longer-lived reference and releases the local one.
			base.SetHandle (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same ()V signature. It must come after SetHandle so
			// that any callback the Java constructor makes into an overridden member already finds
			// this managed object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of getExtendInfo. It stays null until first
		/// requested and is then held in this static field, which keeps it from being collected
		/// while native code holds a pointer to it.
		/// </summary>
		static global::System.Delegate? cb_getExtendInfo;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute. It builds the delegate on first request and
		/// returns the cached one after that. JNINativeWrapper.CreateDelegate wraps n_GetExtendInfo
		/// so that a managed exception is passed back to Java instead of escaping across the native
		/// boundary.
		/// </summary>
		static global::System.Delegate GetGetExtendInfoHandler ()
		{
			if (cb_getExtendInfo == null)
				cb_getExtendInfo = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExtendInfo);
			return cb_getExtendInfo;
		}

		/// <summary>
		/// Runs when Java calls getExtendInfo on an object whose managed peer overrides ExtendInfo.
		/// GetObject finds the peer for native__this without taking over the caller's reference.
		/// NewString turns the C# result into a new Java string for the caller, and a null result
		/// becomes a zero handle, which Java sees as null.
		/// </summary>
		static nint n_GetExtendInfo (nint jnienv, nint native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.ExtendInfo);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setExtendInfo_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetSetExtendInfo_Ljava_lang_String_Handler ()
		{
			if (cb_setExtendInfo_Ljava_lang_String_ == null)
				cb_setExtendInfo_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExtendInfo_Ljava_lang_String_);
			return cb_setExtendInfo_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for setExtendInfo: it finds the managed peer, copies the Java string
		/// argument into a .NET string, and assigns it through the virtual property so any override
		/// runs.
		/// </summary>
		static void n_SetExtendInfo_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Uses DoNotTransfer because the argument reference belongs to the JNI caller and is
			// released when the native call returns, not here. A null Java string arrives as null.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ExtendInfo = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getExtendInfo' and count(parameter)=0]"
		public virtual unsafe string? ExtendInfo {
			// Binds this getter to the Java method getExtendInfo, signature ()Ljava/lang/String;,
			// and names GetGetExtendInfoHandler as the source of the delegate Java uses to reach a
			// managed override.
			[global::Android.Runtime.Register ("getExtendInfo", "()Ljava/lang/String;", "GetGetExtendInfoHandler")]
			get {
				// Lookup key for _members in the form name.signature. It must match the Java
				// method's name and signature exactly, or the call fails when it is first made.
				const string __id = "getExtendInfo.()Ljava/lang/String;";
				// InvokeVirtualObjectMethod returns a local reference to the Java string.
				// GetString with TransferLocalRef copies it into a .NET string and deletes that
				// reference, so a null Java value comes back as null and nothing is left to free.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			// The setter has its own Register attribute, so Java setExtendInfo is bound separately
			// from the getter and gets its own handler for managed overrides.
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setExtendInfo", "(Ljava/lang/String;)V", "GetSetExtendInfo_Ljava_lang_String_Handler")]
			set {
				// Copies the .NET string into a new Java string owned by this method. A null value
				// gives a zero handle, which the Java setter receives as null.
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				// The try/finally frees that Java string even when the Java setter throws.
				// Repeated failing calls therefore do not fill the JNI local reference table.
				try {
					// Uses a single argument slot on the stack, so the call needs no heap
					// allocation and no pinning.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Passes the Java handle made above, not the .NET string. Java only ever sees
					// its own copy of the text.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setExtendInfo.(Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The isFocus and setFocus delegates follow the same cache-once rule as the string
		/// members. They differ only in carrying a JNI boolean instead of an object handle.
		/// </summary>
		static global::System.Delegate? cb_isFocus;
#pragma warning disable 0169
		static global::System.Delegate GetIsFocusHandler ()
		{
			if (cb_isFocus == null)
				cb_isFocus = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFocus);
			return cb_isFocus;
		}

		/// <summary>
		/// Returns the peer's Focus value directly. A bool needs no reference handling, so unlike
		/// the string callbacks, nothing is created or freed here.
		/// </summary>
		static bool n_IsFocus (nint jnienv, nint native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Focus;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setFocus_Z;
#pragma warning disable 0169
		static global::System.Delegate GetSetFocus_ZHandler ()
		{
			if (cb_setFocus_Z == null)
				cb_setFocus_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFocus_Z);
			return cb_setFocus_Z;
		}

		/// <summary>
		/// Writes through the virtual setter, so a managed subclass that overrides Focus sees the
		/// value Java set.
		/// </summary>
		static void n_SetFocus_Z (nint jnienv, nint native__this, bool p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Focus = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='isFocus' and count(parameter)=0]"
		public virtual unsafe bool Focus {
			// The Java getter is isFocus, not getFocus, so the Register name and the __id key
			// below must both use that spelling.
			[global::Android.Runtime.Register ("isFocus", "()Z", "GetIsFocusHandler")]
			get {
				const string __id = "isFocus.()Z";
				// For an object whose managed type is exactly MapPoi, this is a virtual Java call.
				// For a managed subclass, the Java implementation is called non-virtually, so an
				// override that calls base.Focus reaches Java's isFocus instead of looping back
				// into itself. The same rule holds for every InvokeVirtual call in this class.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setFocus", "(Z)V", "GetSetFocus_ZHandler")]
			set {
				// Stores the bool straight in the slot. Unlike the string setters, there is no
				// Java object to create or free.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFocus.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// The IconXMax, IconXMin, IconYMax and IconYMin pairs all carry 64-bit long values,
		/// matching the J in their JNI signatures, and are built the same way.
		/// </summary>
		static global::System.Delegate? cb_getIconXMax;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconXMaxHandler ()
		{
			if (cb_getIconXMax == null)
				cb_getIconXMax = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetIconXMax);
			return cb_getIconXMax;
		}

		/// <summary>
		/// Returns the peer's IconXMax unchanged. The full 64-bit range crosses as it is, with no
		/// conversion or clamping.
		/// </summary>
		static long n_GetIconXMax (nint jnienv, nint native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.IconXMax;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setIconXMax_J;
#pragma warning disable 0169
		static global::System.Delegate GetSetIconXMax_JHandler ()
		{
			if (cb_setIconXMax_J == null)
				cb_setIconXMax_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetIconXMax_J);
			return cb_setIconXMax_J;
		}

		/// <summary>
		/// Assigns through the property rather than to a field, so the value reaches whichever
		/// override the peer's runtime type supplies.
		/// </summary>
		static void n_SetIconXMax_J (nint jnienv, nint native__this, long p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.IconXMax = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getIconXMax' and count(parameter)=0]"
		public virtual unsafe long IconXMax {
			[global::Android.Runtime.Register ("getIconXMax", "()J", "GetGetIconXMaxHandler")]
			get {
				const string __id = "getIconXMax.()J";
				// Reads a Java long, which has the same 64-bit range as the C# long, so no value
				// is lost in either direction.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setIconXMax", "(J)V", "GetSetIconXMax_JHandler")]
			set {
				// Nothing here compares the value with IconXMin or any other member. Any ordering
				// between the minimum and maximum pairs is left to callers or the Java side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIconXMax.(J)V", this, __args);
			}
		}

		static global::System.Delegate? cb_getIconXMin;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconXMinHandler ()
		{
			if (cb_getIconXMin == null)
				cb_getIconXMin = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetIconXMin);
			return cb_getIconXMin;
		}

		/// <summary>
		/// The peer is looked up from the handle on every call; no instance is cached between
		/// callbacks.
		/// </summary>
		static long n_GetIconXMin (nint jnienv, nint native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.IconXMin;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setIconXMin_J;
#pragma warning disable 0169
		static global::System.Delegate GetSetIconXMin_JHandler ()
		{
			if (cb_setIconXMin_J == null)
				cb_setIconXMin_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetIconXMin_J);
			return cb_setIconXMin_J;
		}

		/// <summary>
		/// Java-to-C# path for setIconXMin, reached only when a managed subclass overrides
		/// IconXMin.
		/// </summary>
		static void n_SetIconXMin_J (nint jnienv, nint native__this, long p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.IconXMin = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getIconXMin' and count(parameter)=0]"
		public virtual unsafe long IconXMin {
			[global::Android.Runtime.Register ("getIconXMin", "()J", "GetGetIconXMinHandler")]
			get {
				const string __id = "getIconXMin.()J";
				// Uses the same name.signature key scheme as IconXMax. Only the method name
				// differs, so a typo here would bind the wrong Java method or none at all.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setIconXMin", "(J)V", "GetSetIconXMin_JHandler")]
			set {
				// A negative value or long.MinValue is passed on exactly like any other value,
				// since no range check is made.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIconXMin.(J)V", this, __args);
			}
		}

		static global::System.Delegate? cb_getIconYMax;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconYMaxHandler ()
		{
			if (cb_getIconYMax == null)
				cb_getIconYMax = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetIconYMax);
			return cb_getIconYMax;
		}

		/// <summary>
		/// Mirror of n_GetIconXMax for the Y-axis maximum, with the same ownership-free long
		/// return.
		/// </summary>
		static long n_GetIconYMax (nint jnienv, nint native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.IconYMax;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setIconYMax_J;
#pragma warning disable 0169
		static global::System.Delegate GetSetIconYMax_JHandler ()
		{
			if (cb_setIconYMax_J == null)
				cb_setIconYMax_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetIconYMax_J);
			return cb_setIconYMax_J;
		}

		/// <summary>
		/// Forwards Java's argument unchanged into the virtual IconYMax setter.
		/// </summary>
		static void n_SetIconYMax_J (nint jnienv, nint native__this, long p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.IconYMax = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getIconYMax' and count(parameter)=0]"
		public virtual unsafe long IconYMax {
			[global::Android.Runtime.Register ("getIconYMax", "()J", "GetGetIconYMaxHandler")]
			get {
				const string __id = "getIconYMax.()J";
				// Returns whatever the Java getter reports. The wrapper keeps no copy, so two
				// reads can differ if Java changes the value in between.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setIconYMax", "(J)V", "GetSetIconYMax_JHandler")]
			set {
				// Same single-slot stack pattern as the other long setters; the value is copied
				// into the slot before the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIconYMax.(J)V", this, __args);
			}
		}

		static global::System.Delegate? cb_getIconYMin;
#pragma warning disable 0169
		static global::System.Delegate GetGetIconYMinHandler ()
		{
			if (cb_getIconYMin == null)
				cb_getIconYMin = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetIconYMin);
			return cb_getIconYMin;
		}

		/// <summary>
		/// Returns the peer's IconYMin for a Java caller; this is the last of the four icon bound
		/// callbacks.
		/// </summary>
		static long n_GetIconYMin (nint jnienv, nint native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.IconYMin;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setIconYMin_J;
#pragma warning disable 0169
		static global::System.Delegate GetSetIconYMin_JHandler ()
		{
			if (cb_setIconYMin_J == null)
				cb_setIconYMin_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetIconYMin_J);
			return cb_setIconYMin_J;
		}

		/// <summary>
		/// Java's setIconYMin on an overriding subclass lands here and then goes through the
		/// managed setter.
		/// </summary>
		static void n_SetIconYMin_J (nint jnienv, nint native__this, long p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.IconYMin = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getIconYMin' and count(parameter)=0]"
		public virtual unsafe long IconYMin {
			[global::Android.Runtime.Register ("getIconYMin", "()J", "GetGetIconYMinHandler")]
			get {
				const string __id = "getIconYMin.()J";
				// Reads the Java long with the getIconYMin.()J key; each of the four icon getters
				// needs its own exact key.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setIconYMin", "(J)V", "GetSetIconYMin_JHandler")]
			set {
				// Writes IconYMin into Java with no check against IconYMax.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIconYMin.(J)V", this, __args);
			}
		}

		/// <summary>
		/// Latitude and Longitude cross JNI as doubles, the D in their signatures, so each uses the
		/// _JniMarshal_PP_D and _JniMarshal_PPD_V delegate types.
		/// </summary>
		static global::System.Delegate? cb_getLatitude;
#pragma warning disable 0169
		static global::System.Delegate GetGetLatitudeHandler ()
		{
			if (cb_getLatitude == null)
				cb_getLatitude = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLatitude);
			return cb_getLatitude;
		}

		/// <summary>
		/// Returns the peer's Latitude as a JNI double. NaN and infinities pass through unchanged,
		/// like any other double value.
		/// </summary>
		static double n_GetLatitude (nint jnienv, nint native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Latitude;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setLatitude_D;
#pragma warning disable 0169
		static global::System.Delegate GetSetLatitude_DHandler ()
		{
			if (cb_setLatitude_D == null)
				cb_setLatitude_D = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetLatitude_D);
			return cb_setLatitude_D;
		}

		/// <summary>
		/// Copies Java's double into the virtual Latitude setter on the managed peer.
		/// </summary>
		static void n_SetLatitude_D (nint jnienv, nint native__this, double p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Latitude = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getLatitude' and count(parameter)=0]"
		public virtual unsafe double Latitude {
			[global::Android.Runtime.Register ("getLatitude", "()D", "GetGetLatitudeHandler")]
			get {
				const string __id = "getLatitude.()D";
				// InvokeVirtualDoubleMethod returns the Java double as it is. No geographic range
				// is enforced here, so a value such as 200.0 reads back as 200.0.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setLatitude", "(D)V", "GetSetLatitude_DHandler")]
			set {
				// Stores the double in the argument slot. The setter accepts any value, including
				// ones outside any geographic range.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLatitude.(D)V", this, __args);
			}
		}

		static global::System.Delegate? cb_getLongitude;
#pragma warning disable 0169
		static global::System.Delegate GetGetLongitudeHandler ()
		{
			if (cb_getLongitude == null)
				cb_getLongitude = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetLongitude);
			return cb_getLongitude;
		}

		/// <summary>
		/// Longitude callback, identical in shape to n_GetLatitude apart from the property it
		/// reads.
		/// </summary>
		static double n_GetLongitude (nint jnienv, nint native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Longitude;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setLongitude_D;
#pragma warning disable 0169
		static global::System.Delegate GetSetLongitude_DHandler ()
		{
			if (cb_setLongitude_D == null)
				cb_setLongitude_D = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetLongitude_D);
			return cb_setLongitude_D;
		}

		/// <summary>
		/// Forwards the Java double into the managed Longitude setter.
		/// </summary>
		static void n_SetLongitude_D (nint jnienv, nint native__this, double p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Longitude = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getLongitude' and count(parameter)=0]"
		public virtual unsafe double Longitude {
			[global::Android.Runtime.Register ("getLongitude", "()D", "GetGetLongitudeHandler")]
			get {
				const string __id = "getLongitude.()D";
				// Reads the Java longitude through the getLongitude.()D key.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setLongitude", "(D)V", "GetSetLongitude_DHandler")]
			set {
				// Writes the longitude with no wrapping or normalisation; 181.0 reaches Java as
				// 181.0.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLongitude.(D)V", this, __args);
			}
		}

		/// <summary>
		/// The MainKey, PoiType, SubKey, SubType and Timestamp pairs repeat the long pattern of the
		/// icon bounds under their own Java names.
		/// </summary>
		static global::System.Delegate? cb_getMainKey;
#pragma warning disable 0169
		static global::System.Delegate GetGetMainKeyHandler ()
		{
			if (cb_getMainKey == null)
				cb_getMainKey = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetMainKey);
			return cb_getMainKey;
		}

		/// <summary>
		/// Returns the peer's MainKey for Java; no conversion is needed for a long.
		/// </summary>
		static long n_GetMainKey (nint jnienv, nint native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.MainKey;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setMainKey_J;
#pragma warning disable 0169
		static global::System.Delegate GetSetMainKey_JHandler ()
		{
			if (cb_setMainKey_J == null)
				cb_setMainKey_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetMainKey_J);
			return cb_setMainKey_J;
		}

		/// <summary>
		/// Assigns the Java-supplied key through the virtual MainKey setter.
		/// </summary>
		static void n_SetMainKey_J (nint jnienv, nint native__this, long p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.MainKey = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getMainKey' and count(parameter)=0]"
		public virtual unsafe long MainKey {
			[global::Android.Runtime.Register ("getMainKey", "()J", "GetGetMainKeyHandler")]
			get {
				const string __id = "getMainKey.()J";
				// Reads MainKey from Java on every access; nothing is cached on the managed side.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setMainKey", "(J)V", "GetSetMainKey_JHandler")]
			set {
				// Passes the key as a JNI long. Zero and negative values are forwarded like any
				// other value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMainKey.(J)V", this, __args);
			}
		}

		/// <summary>
		/// The Name members follow the same string handling as ExtendInfo: new Java strings on the
		/// way out, copies on the way in.
		/// </summary>
		static global::System.Delegate? cb_getName;
#pragma warning disable 0169
		static global::System.Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// The new Java string goes back to the caller as a local reference, so it is not deleted
		/// here. JNI releases it once the native method returns.
		/// </summary>
		static nint n_GetName (nint jnienv, nint native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Name);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setName_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetSetName_Ljava_lang_String_Handler ()
		{
			if (cb_setName_Ljava_lang_String_ == null)
				cb_setName_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetName_Ljava_lang_String_);
			return cb_setName_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for setName on an overriding subclass.
		/// </summary>
		static void n_SetName_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java text into a .NET string before the managed setter runs. The setter
			// therefore never holds the caller's Java reference, which stops being valid after
			// this call.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Name = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string? Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				// Same string read as ExtendInfo: the local reference is consumed by GetString,
				// and a null Java name comes back as null.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
			set {
				// A null Name becomes a zero handle, so Java's setName receives null rather than
				// an empty string.
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				// Frees the temporary Java string on every path, including when setName throws.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setName.(Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static global::System.Delegate? cb_getPoiType;
#pragma warning disable 0169
		static global::System.Delegate GetGetPoiTypeHandler ()
		{
			if (cb_getPoiType == null)
				cb_getPoiType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetPoiType);
			return cb_getPoiType;
		}

		/// <summary>
		/// Returns the peer's PoiType as a raw long.
		/// </summary>
		static long n_GetPoiType (nint jnienv, nint native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.PoiType;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setPoiType_J;
#pragma warning disable 0169
		static global::System.Delegate GetSetPoiType_JHandler ()
		{
			if (cb_setPoiType_J == null)
				cb_setPoiType_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetPoiType_J);
			return cb_setPoiType_J;
		}

		/// <summary>
		/// Forwards Java's long into the managed PoiType setter.
		/// </summary>
		static void n_SetPoiType_J (nint jnienv, nint native__this, long p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.PoiType = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getPoiType' and count(parameter)=0]"
		public virtual unsafe long PoiType {
			[global::Android.Runtime.Register ("getPoiType", "()J", "GetGetPoiTypeHandler")]
			get {
				const string __id = "getPoiType.()J";
				// Reads PoiType from Java with the getPoiType.()J key.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setPoiType", "(J)V", "GetSetPoiType_JHandler")]
			set {
				// Writes PoiType as a JNI long, with no check of which values are allowed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPoiType.(J)V", this, __args);
			}
		}

		/// <summary>
		/// Poiid is handled as a Java string, unlike the long-valued MainKey and SubKey, so it
		/// follows the NewString and GetString path.
		/// </summary>
		static global::System.Delegate? cb_getPoiid;
#pragma warning disable 0169
		static global::System.Delegate GetGetPoiidHandler ()
		{
			if (cb_getPoiid == null)
				cb_getPoiid = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPoiid);
			return cb_getPoiid;
		}

		static nint n_GetPoiid (nint jnienv, nint native__this)
		{
			// Returns a new Java string built from the peer's Poiid, or a zero handle when it is
			// null.
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Poiid);
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setPoiid_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetSetPoiid_Ljava_lang_String_Handler ()
		{
			if (cb_setPoiid_Ljava_lang_String_ == null)
				cb_setPoiid_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPoiid_Ljava_lang_String_);
			return cb_setPoiid_Ljava_lang_String_;
		}

		static void n_SetPoiid_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the incoming Java string without taking ownership of its reference.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Poiid = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getPoiid' and count(parameter)=0]"
		public virtual unsafe string? Poiid {
			[global::Android.Runtime.Register ("getPoiid", "()Ljava/lang/String;", "GetGetPoiidHandler")]
			get {
				const string __id = "getPoiid.()Ljava/lang/String;";
				// The returned local reference is released by GetString, so repeated reads of
				// Poiid do not pile up local references.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setPoiid", "(Ljava/lang/String;)V", "GetSetPoiid_Ljava_lang_String_Handler")]
			set {
				// Creates the temporary Java copy of the value that the finally block below
				// releases.
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPoiid.(Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// ScreenX and ScreenY are 32-bit floats, the F in their signatures, and use the
		/// single-precision invoke and delegate variants.
		/// </summary>
		static global::System.Delegate? cb_getScreenX;
#pragma warning disable 0169
		static global::System.Delegate GetGetScreenXHandler ()
		{
			if (cb_getScreenX == null)
				cb_getScreenX = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetScreenX);
			return cb_getScreenX;
		}

		static float n_GetScreenX (nint jnienv, nint native__this)
		{
			// Returns the peer's ScreenX as a JNI float. A float has no reference to manage, so
			// nothing is freed.
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.ScreenX;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setScreenX_F;
#pragma warning disable 0169
		static global::System.Delegate GetSetScreenX_FHandler ()
		{
			if (cb_setScreenX_F == null)
				cb_setScreenX_F = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetScreenX_F);
			return cb_setScreenX_F;
		}

		static void n_SetScreenX_F (nint jnienv, nint native__this, float p0)
		{
			// Forwards Java's float into the managed ScreenX setter.
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ScreenX = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getScreenX' and count(parameter)=0]"
		public virtual unsafe float ScreenX {
			[global::Android.Runtime.Register ("getScreenX", "()F", "GetGetScreenXHandler")]
			get {
				const string __id = "getScreenX.()F";
				// InvokeVirtualSingleMethod is the float variant. Using the double variant with a
				// ()F key would not match the Java method.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setScreenX", "(F)V", "GetSetScreenX_FHandler")]
			set {
				// Stores the 32-bit float in the argument slot. A C# double must be cast before it
				// can be assigned.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setScreenX.(F)V", this, __args);
			}
		}

		static global::System.Delegate? cb_getScreenY;
#pragma warning disable 0169
		static global::System.Delegate GetGetScreenYHandler ()
		{
			if (cb_getScreenY == null)
				cb_getScreenY = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetScreenY);
			return cb_getScreenY;
		}

		static float n_GetScreenY (nint jnienv, nint native__this)
		{
			// Returns the peer's ScreenY for a Java caller.
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.ScreenY;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setScreenY_F;
#pragma warning disable 0169
		static global::System.Delegate GetSetScreenY_FHandler ()
		{
			if (cb_setScreenY_F == null)
				cb_setScreenY_F = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetScreenY_F);
			return cb_setScreenY_F;
		}

		static void n_SetScreenY_F (nint jnienv, nint native__this, float p0)
		{
			// Assigns the Java-supplied ScreenY through the virtual setter.
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ScreenY = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getScreenY' and count(parameter)=0]"
		public virtual unsafe float ScreenY {
			[global::Android.Runtime.Register ("getScreenY", "()F", "GetGetScreenYHandler")]
			get {
				const string __id = "getScreenY.()F";
				// Reads ScreenY with the float invoke, matching the ()F signature.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setScreenY", "(F)V", "GetSetScreenY_FHandler")]
			set {
				// Writes ScreenY; nothing here bounds it to any screen size.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setScreenY.(F)V", this, __args);
			}
		}

		static global::System.Delegate? cb_getSubKey;
#pragma warning disable 0169
		static global::System.Delegate GetGetSubKeyHandler ()
		{
			if (cb_getSubKey == null)
				cb_getSubKey = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSubKey);
			return cb_getSubKey;
		}

		static long n_GetSubKey (nint jnienv, nint native__this)
		{
			// Returns the peer's SubKey as a long.
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.SubKey;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setSubKey_J;
#pragma warning disable 0169
		static global::System.Delegate GetSetSubKey_JHandler ()
		{
			if (cb_setSubKey_J == null)
				cb_setSubKey_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSubKey_J);
			return cb_setSubKey_J;
		}

		static void n_SetSubKey_J (nint jnienv, nint native__this, long p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's value into the managed SubKey setter.
			__this.SubKey = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getSubKey' and count(parameter)=0]"
		public virtual unsafe long SubKey {
			[global::Android.Runtime.Register ("getSubKey", "()J", "GetGetSubKeyHandler")]
			get {
				const string __id = "getSubKey.()J";
				// Reads SubKey through its own key, separate from MainKey.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setSubKey", "(J)V", "GetSetSubKey_JHandler")]
			set {
				// Writes SubKey as a JNI long, with no relation to MainKey enforced here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSubKey.(J)V", this, __args);
			}
		}

		static global::System.Delegate? cb_getSubType;
#pragma warning disable 0169
		static global::System.Delegate GetGetSubTypeHandler ()
		{
			if (cb_getSubType == null)
				cb_getSubType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSubType);
			return cb_getSubType;
		}

		static long n_GetSubType (nint jnienv, nint native__this)
		{
			// Returns the peer's SubType for Java.
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.SubType;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setSubType_J;
#pragma warning disable 0169
		static global::System.Delegate GetSetSubType_JHandler ()
		{
			if (cb_setSubType_J == null)
				cb_setSubType_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSubType_J);
			return cb_setSubType_J;
		}

		static void n_SetSubType_J (nint jnienv, nint native__this, long p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Assigns Java's SubType value through the virtual setter.
			__this.SubType = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getSubType' and count(parameter)=0]"
		public virtual unsafe long SubType {
			[global::Android.Runtime.Register ("getSubType", "()J", "GetGetSubTypeHandler")]
			get {
				const string __id = "getSubType.()J";
				// Reads SubType from Java on each access.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setSubType", "(J)V", "GetSetSubType_JHandler")]
			set {
				// Writes SubType unchanged.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSubType.(J)V", this, __args);
			}
		}

		static global::System.Delegate? cb_getTimestamp;
#pragma warning disable 0169
		static global::System.Delegate GetGetTimestampHandler ()
		{
			if (cb_getTimestamp == null)
				cb_getTimestamp = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimestamp);
			return cb_getTimestamp;
		}

		static long n_GetTimestamp (nint jnienv, nint native__this)
		{
			// Returns the peer's Timestamp as a raw long. The wrapper applies no unit or
			// conversion.
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Timestamp;
		}
#pragma warning restore 0169

		static global::System.Delegate? cb_setTimestamp_J;
#pragma warning disable 0169
		static global::System.Delegate GetSetTimestamp_JHandler ()
		{
			if (cb_setTimestamp_J == null)
				cb_setTimestamp_J = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTimestamp_J);
			return cb_setTimestamp_J;
		}

		static void n_SetTimestamp_J (nint jnienv, nint native__this, long p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's timestamp value into the managed setter.
			__this.Timestamp = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getTimestamp' and count(parameter)=0]"
		public virtual unsafe long Timestamp {
			[global::Android.Runtime.Register ("getTimestamp", "()J", "GetGetTimestampHandler")]
			get {
				const string __id = "getTimestamp.()J";
				// Reads Timestamp as a long, so the full 64-bit value survives the crossing.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute', 'RequiresDynamicCodeAttribute' and 'RequiresAssemblyFilesAttribute' annotations must match across all interface implementations or overrides.", Justification = "Interface and its implementations are preserved.")]
			[global::Android.Runtime.Register ("setTimestamp", "(J)V", "GetSetTimestamp_JHandler")]
			set {
				// Writes Timestamp exactly as given; zero and negative values are not treated
				// specially.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTimestamp.(J)V", this, __args);
			}
		}

		static global::System.Delegate? cb_getZ;
#pragma warning disable 0169
		static global::System.Delegate GetGetZHandler ()
		{
			if (cb_getZ == null)
				cb_getZ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetZ);
			return cb_getZ;
		}

		/// <summary>
		/// Calls the method GetZ(), because Z is exposed as a pair of virtual methods rather than a
		/// property. A subclass must override GetZ and SetZ separately to catch Java's calls to
		/// each.
		/// </summary>
		static double n_GetZ (nint jnienv, nint native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.GetZ ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='getZ' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getZ", "()D", "GetGetZHandler")]
		public virtual unsafe double GetZ ()
		{
			// Same key and dispatch rule as the double properties, but declared on a method with
			// its own Register attribute.
			const string __id = "getZ.()D";
			return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
		}

		static global::System.Delegate? cb_setZ_D;
#pragma warning disable 0169
		static global::System.Delegate GetSetZ_DHandler ()
		{
			if (cb_setZ_D == null)
				cb_setZ_D = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetZ_D);
			return cb_setZ_D;
		}

		static void n_SetZ_D (nint jnienv, nint native__this, double p0)
		{
			global::Com.Renlera.Base.AE.Gmap.MapPoi __this = global::Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.MapPoi> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Java's setZ lands in the virtual SetZ method, so an override of SetZ receives the
			// value.
			__this.SetZ (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='MapPoi']/method[@name='setZ' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("setZ", "(D)V", "GetSetZ_DHandler")]
		public virtual unsafe void SetZ (double p0)
		{
			// Key for the Java setter. Its signature (D)V takes one double and returns nothing.
			const string __id = "setZ.(D)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls Java's setZ with the single double argument placed in the slot above.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// One member table shared by the constructor, every accessor and every callback. The class
		/// name string must match the Java class exactly, and typeof(MapPoi) is the managed type
		/// the virtual-or-non-virtual dispatch rule compares against. It is created when the type
		/// is first initialised.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/renlera/base/ae/gmap/MapPoi", typeof (MapPoi));

	}
}
