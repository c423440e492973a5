/*
 * Exposes two Java classes from the com.renlera.base.ae.gmap package to managed code as JNI peer
 * objects. Every property and method forwards to the Java member named in its Register attribute,
 * looking it up through the class's static _members table by a "name.signature" id and invoking it
 * with arguments packed into JniArgumentValue slots. For the virtual members, a cached delegate
 * wraps a static n_ callback that lets Java calls reach the managed property or method, so an
 * override in a managed subclass runs. AMapAppResourceItem carries an image's width, height,
 * scale, a pre-alpha flag, a long size, a byte payload and an int resource type, whose values are
 * listed as five constants from 0 to 4. GLEngineIDController is obtained through its static
 * Controller property, and its Generate method returns an int from Java.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Util;
using Java.Interop;

namespace Com.Renlera.Base.AE.Gmap {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']"
	[Register ("com/renlera/base/ae/gmap/AMapAppResourceItem", DoNotGenerateAcw=true)]
	public class AMapAppResourceItem : Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/field[@name='RESOURCE_TYPE_ABSPATH']"
		[Register ("RESOURCE_TYPE_ABSPATH")]
		public const int ResourceTypeAbspath = (int) 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/field[@name='RESOURCE_TYPE_BINARY']"
		[Register ("RESOURCE_TYPE_BINARY")]
		public const int ResourceTypeBinary = (int) 3;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/field[@name='RESOURCE_TYPE_IMAGE']"
		[Register ("RESOURCE_TYPE_IMAGE")]
		public const int ResourceTypeImage = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/field[@name='RESOURCE_TYPE_NONE']"
		[Register ("RESOURCE_TYPE_NONE")]
		public const int ResourceTypeNone = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/field[@name='RESOURCE_TYPE_SVG']"
		[Register ("RESOURCE_TYPE_SVG")]
		public const int ResourceTypeSvg = (int) 2;

		/// <summary>
		/// JNI class handle of the Java class, read from the shared _members table; the new
		/// modifier hides the base Java.Lang.Object member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the peer member table, so the base class resolves its Java calls against this
		/// class and not against Java.Lang.Object.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that the runtime compares calls against to decide whether an instance
		/// is exactly this Java class or a subclass.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; when GetType() differs from it, the instance is
		/// a managed subclass whose overrides must be reachable.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes ownership of
		/// javaReference or leaves the reference with the caller.
		/// </summary>
		protected AMapAppResourceItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/constructor[@name='AMapAppResourceItem' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AMapAppResourceItem () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java no-argument constructor.
			const string __id = "()V";
			// Creates the Java instance; passing GetType() lets a managed subclass be created as
			// its own Java type instead of this base class.
			var __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The new local reference is handed to this peer, which takes ownership; the handle
			// must be set before FinishCreateInstance runs.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation once the handle is set, invoking the constructor on the new Java
			// object with no arguments.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Lazily built delegate for the getImageHeight callback; null until
		/// GetGetImageHeightHandler first runs.
		/// </summary>
		static Delegate? cb_getImageHeight;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the getter's Register attribute; supplies the delegate that Java uses
		/// to reach n_GetImageHeight.
		/// </summary>
		static Delegate GetGetImageHeightHandler ()
		{
			// The delegate is built once and reused on later calls.
			if (cb_getImageHeight == null)
				cb_getImageHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImageHeight);
			return cb_getImageHeight;
		}

		/// <summary>
		/// Entry point for Java calls to getImageHeight on a managed peer; it returns whatever the
		/// virtual ImageHeight getter yields, so an override runs.
		/// </summary>
		static int n_GetImageHeight (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer for native__this; DoNotTransfer leaves the JNI reference
			// with the caller, who still owns it.
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImageHeight;
		}

		/// <summary>
		/// Cached delegate for setImageHeight, built on first request like cb_getImageHeight.
		/// </summary>
		static Delegate? cb_setImageHeight_I;
		static Delegate GetSetImageHeight_IHandler ()
		{
			if (cb_setImageHeight_I == null)
				cb_setImageHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetImageHeight_I);
			return cb_setImageHeight_I;
		}

		/// <summary>
		/// Java-side setImageHeight on a managed peer lands here and is forwarded to the virtual
		/// ImageHeight setter.
		/// </summary>
		static void n_SetImageHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ImageHeight = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Image height as an int, read and written through the Java getImageHeight and
		/// setImageHeight methods.
		/// </summary>
		public virtual unsafe int ImageHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='getImageHeight' and count(parameter)=0]"
			[Register ("getImageHeight", "()I", "GetGetImageHeightHandler")]
			get {
				// The id joins the Java method name with its JNI signature: no arguments,
				// returning int (I).
				const string __id = "getImageHeight.()I";
				try {
					// Virtual dispatch: on a managed subclass instance the Java override of
					// getImageHeight is chosen, not only this class's method.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='setImageHeight' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setImageHeight", "(I)V", "GetSetImageHeight_IHandler")]
			set {
				const string __id = "setImageHeight.(I)V";
				// One stack slot holds the single argument, valid only for the duration of this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Wraps the int value in a JNI argument slot.
				__args [0] = new JniArgumentValue (value);
				try {
					// Calls Java setImageHeight; nothing is returned (V in the signature).
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getImageScale callback, created on first use.
		/// </summary>
		static Delegate? cb_getImageScale;
#pragma warning disable 0169
		static Delegate GetGetImageScaleHandler ()
		{
			if (cb_getImageScale == null)
				cb_getImageScale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetImageScale);
			return cb_getImageScale;
		}

		/// <summary>
		/// Java calls to getImageScale on a managed peer return the virtual ImageScale getter's
		/// float.
		/// </summary>
		static float n_GetImageScale (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImageScale;
		}

		/// <summary>
		/// Cached delegate for setImageScale, built lazily.
		/// </summary>
		static Delegate? cb_setImageScale_F;
		static Delegate GetSetImageScale_FHandler ()
		{
			if (cb_setImageScale_F == null)
				cb_setImageScale_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetImageScale_F);
			return cb_setImageScale_F;
		}

		/// <summary>
		/// Forwards a Java setImageScale call to the managed ImageScale setter.
		/// </summary>
		static void n_SetImageScale_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ImageScale = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Image scale as a float, mapped to the Java getImageScale and setImageScale methods (F is
		/// float in JNI signatures).
		/// </summary>
		public virtual unsafe float ImageScale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='getImageScale' and count(parameter)=0]"
			[Register ("getImageScale", "()F", "GetGetImageScaleHandler")]
			get {
				const string __id = "getImageScale.()F";
				try {
					// Single-precision result, matching the ()F signature.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='setImageScale' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setImageScale", "(F)V", "GetSetImageScale_FHandler")]
			set {
				const string __id = "setImageScale.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float value is placed in the one argument slot.
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getImageWidth callback.
		/// </summary>
		static Delegate? cb_getImageWidth;
#pragma warning disable 0169
		static Delegate GetGetImageWidthHandler ()
		{
			if (cb_getImageWidth == null)
				cb_getImageWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImageWidth);
			return cb_getImageWidth;
		}

		/// <summary>
		/// Java calls to getImageWidth on a managed peer reach the virtual ImageWidth getter here.
		/// </summary>
		static int n_GetImageWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImageWidth;
		}

		static Delegate? cb_setImageWidth_I;
		static Delegate GetSetImageWidth_IHandler ()
		{
			if (cb_setImageWidth_I == null)
				cb_setImageWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetImageWidth_I);
			return cb_setImageWidth_I;
		}

		static void n_SetImageWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ImageWidth = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Image width as an int; it follows the same pattern as ImageHeight, through getImageWidth
		/// and setImageWidth.
		/// </summary>
		public virtual unsafe int ImageWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='getImageWidth' and count(parameter)=0]"
			[Register ("getImageWidth", "()I", "GetGetImageWidthHandler")]
			get {
				const string __id = "getImageWidth.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='setImageWidth' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setImageWidth", "(I)V", "GetSetImageWidth_IHandler")]
			set {
				const string __id = "setImageWidth.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the isPreAlpha callback.
		/// </summary>
		static Delegate? cb_isPreAlpha;
#pragma warning disable 0169
		static Delegate GetIsPreAlphaHandler ()
		{
			if (cb_isPreAlpha == null)
				cb_isPreAlpha = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPreAlpha);
			return cb_isPreAlpha;
		}

		/// <summary>
		/// Returns the managed PreAlpha value to a Java caller of isPreAlpha.
		/// </summary>
		static bool n_IsPreAlpha (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PreAlpha;
		}

		static Delegate? cb_setPreAlpha_Z;
		static Delegate GetSetPreAlpha_ZHandler ()
		{
			if (cb_setPreAlpha_Z == null)
				cb_setPreAlpha_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPreAlpha_Z);
			return cb_setPreAlpha_Z;
		}

		/// <summary>
		/// Forwards a Java setPreAlpha call to the managed PreAlpha setter.
		/// </summary>
		static void n_SetPreAlpha_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PreAlpha = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean flag mapped to Java isPreAlpha and setPreAlpha; Z is the JNI code for boolean.
		/// </summary>
		public virtual unsafe bool PreAlpha {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='isPreAlpha' and count(parameter)=0]"
			[Register ("isPreAlpha", "()Z", "GetIsPreAlphaHandler")]
			get {
				const string __id = "isPreAlpha.()Z";
				try {
					// The Java boolean result is returned as a C# bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='setPreAlpha' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPreAlpha", "(Z)V", "GetSetPreAlpha_ZHandler")]
			set {
				const string __id = "setPreAlpha.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getResourceType callback.
		/// </summary>
		static Delegate? cb_getResourceType;
#pragma warning disable 0169
		static Delegate GetGetResourceTypeHandler ()
		{
			if (cb_getResourceType == null)
				cb_getResourceType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetResourceType);
			return cb_getResourceType;
		}

		static int n_GetResourceType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ResourceType;
		}

		static Delegate? cb_setResourceType_I;
		static Delegate GetSetResourceType_IHandler ()
		{
			if (cb_setResourceType_I == null)
				cb_setResourceType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetResourceType_I);
			return cb_setResourceType_I;
		}

		static void n_SetResourceType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResourceType = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Resource type as a plain int; the managed side does not restrict it to the five
		/// RESOURCE_TYPE constants, so any int is passed through to Java.
		/// </summary>
		public virtual unsafe int ResourceType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='getResourceType' and count(parameter)=0]"
			[Register ("getResourceType", "()I", "GetGetResourceTypeHandler")]
			get {
				const string __id = "getResourceType.()I";
				try {
					// Returns the raw int from Java getResourceType, for example 2 where the Java
					// field RESOURCE_TYPE_SVG is 2.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='setResourceType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setResourceType", "(I)V", "GetSetResourceType_IHandler")]
			set {
				const string __id = "setResourceType.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getSize callback.
		/// </summary>
		static Delegate? cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSize);
			return cb_getSize;
		}

		/// <summary>
		/// Returns the managed Size value to a Java caller of getSize, as a 64-bit long.
		/// </summary>
		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Size;
		}

		static Delegate? cb_setSize_J;
		static Delegate GetSetSize_JHandler ()
		{
			if (cb_setSize_J == null)
				cb_setSize_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSize_J);
			return cb_setSize_J;
		}

		static void n_SetSize_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Size = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Size as a long, mapped to Java getSize and setSize; J is the JNI code for long.
		/// </summary>
		public virtual unsafe long Size {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='getSize' and count(parameter)=0]"
			[Register ("getSize", "()J", "GetGetSizeHandler")]
			get {
				const string __id = "getSize.()J";
				try {
					// 64-bit result, matching the ()J signature.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='setSize' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setSize", "(J)V", "GetSetSize_JHandler")]
			set {
				const string __id = "setSize.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getData callback.
		/// </summary>
		static Delegate? cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Java calls to getData on a managed peer run the virtual GetData and return its bytes as
		/// a Java array reference.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed byte array into a new Java byte[] whose handle goes back to the
			// Java caller.
			return JNIEnv.NewArray (__this.GetData ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='getData' and count(parameter)=0]"
		[Register ("getData", "()[B", "GetGetDataHandler")]
		public virtual unsafe byte[]? GetData ()
		{
			// [B in the signature is a Java byte array.
			const string __id = "getData.()[B";
			try {
				// Invokes Java getData and receives a local reference to its byte array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to the conversion, so it is released
				// here and not leaked; the result may be null.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the setData callback.
		/// </summary>
		static Delegate? cb_setData_arrayB;
#pragma warning disable 0169
		static Delegate GetSetData_arrayBHandler ()
		{
			if (cb_setData_arrayB == null)
				cb_setData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetData_arrayB);
			return cb_setData_arrayB;
		}

		/// <summary>
		/// Java calls to setData on a managed peer land here, with native_p0 referring to the
		/// caller's Java byte array.
		/// </summary>
		static void n_SetData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.AMapAppResourceItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java array to a managed byte array; DoNotTransfer keeps the reference
			// owned by the Java caller.
			var p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Runs the virtual SetData, so a managed override receives the bytes.
			__this.SetData (p0);
			// When the array is not null, any change the managed side made to p0 is written back
			// into the Java array so the Java caller sees it.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AMapAppResourceItem']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setData", "([B)V", "GetSetData_arrayBHandler")]
		public virtual unsafe void SetData (byte[]? p0)
		{
			// The signature takes a Java byte array and returns nothing.
			const string __id = "setData.([B)V";
			// Builds a Java byte array from p0 to pass to Java setData.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Java array handle is the single argument.
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When p0 is null, the copy back and the reference deletion are both skipped.
				if (p0 != null) {
					// Copies the Java array back into p0, so changes made by the Java setData show
					// up in the caller's managed array.
					JNIEnv.CopyArray (native_p0, p0);
					// Frees the local reference made by NewArray, which would otherwise stay alive
					// until the native frame ends.
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the Java call and the copy back have finished.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type; every member lookup, class_ref and the
		/// Threshold properties read from this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renlera/base/ae/gmap/AMapAppResourceItem", typeof (AMapAppResourceItem));

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='GLEngineIDController']"
	[Register ("com/renlera/base/ae/gmap/GLEngineIDController", DoNotGenerateAcw=true)]
	public class GLEngineIDController : Java.Lang.Object {

		/// <summary>
		/// JNI class handle for GLEngineIDController, taken from its own _members table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class at this class's member table for Java calls.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle used to tell this exact class from a subclass.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type compared with GetType() to detect a managed subclass.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor wraps an existing Java reference; there is no public constructor,
		/// so callers get an instance through Controller.
		/// </summary>
		protected GLEngineIDController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='GLEngineIDController']/method[@name='getController' and count(parameter)=0]"
		public static unsafe global::Com.Renlera.Base.AE.Gmap.GLEngineIDController Controller {
			[Register ("getController", "()Lcom/renlera/base/ae/gmap/GLEngineIDController;", "")]
			get {
				// Static Java getController, taking no arguments and returning a
				// GLEngineIDController.
				const string __id = "getController.()Lcom/renlera/base/ae/gmap/GLEngineIDController;";
				try {
					// Static call, so no instance is passed; the empty connector in the Register
					// attribute means there is no callback, because static members cannot be
					// overridden.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Wraps the returned local reference in a managed peer, taking ownership of it
					// through TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.GLEngineIDController> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the generate callback.
		/// </summary>
		static Delegate? cb_generate;
#pragma warning disable 0169
		static Delegate GetGenerateHandler ()
		{
			if (cb_generate == null)
				cb_generate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Generate);
			return cb_generate;
		}

		/// <summary>
		/// Java calls to generate on a managed peer run the virtual Generate, so a managed override
		/// supplies the int.
		/// </summary>
		static int n_Generate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Renlera.Base.AE.Gmap.GLEngineIDController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Generate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='GLEngineIDController']/method[@name='generate' and count(parameter)=0]"
		[Register ("generate", "()I", "GetGenerateHandler")]
		public virtual unsafe int Generate ()
		{
			// Signature: no arguments, returning int.
			const string __id = "generate.()I";
			try {
				// Virtual dispatch to Java generate; the int comes straight back to the caller
				// unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Peer member table for GLEngineIDController, shared by Controller, Generate, class_ref
		/// and the Threshold properties.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renlera/base/ae/gmap/GLEngineIDController", typeof (GLEngineIDController));

	}
}
