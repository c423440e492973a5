/*
 * Wraps an abstract Java map-message class whose only member is a read-only integer type. Managed
 * subclasses of AbstractMapMessage supply Type, and Java reaches it through n_GetType.
 * AbstractMapMessageInvoker is the concrete wrapper used for Java instances that have no managed
 * subclass, and its Type calls the Java getType method. The constants mirror Java fields for
 * gesture states and one message type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renlera.Base.AE.Gmap {

	[global::Android.Runtime.Register ("com/renlera/base/ae/gmap/AbstractMapMessage", DoNotGenerateAcw=true)]
	public abstract class AbstractMapMessage : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renlera/base/ae/gmap/AbstractMapMessage", typeof (AbstractMapMessage));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AbstractMapMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType is null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Called from Java when getType runs on a managed subclass. It returns that subclass's
		/// Type without taking ownership of native__this.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Renlera.Base.AE.Gmap.AbstractMapMessage __this = global::Java.Lang.Object.GetObject<global::Com.Renlera.Base.AE.Gmap.AbstractMapMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Type;
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AbstractMapMessage']/method[@name='getType' and count(parameter)=0]"
		public abstract int Type {
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get;
		}

		[Register (".ctor", "()V", "")]
		public unsafe AbstractMapMessage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, as when Java created the object, so
			// no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The gesture state constants use the consecutive values 100, 101 and 102.
		/// </summary>
		[Register ("GESTURE_STATE_BEGIN")]
		public const int GestureStateBegin = (int) 100;

		[Register ("GESTURE_STATE_CHANGE")]
		public const int GestureStateChange = (int) 101;

		[Register ("GESTURE_STATE_END")]
		public const int GestureStateEnd = (int) 102;

		[Register ("MSGTYPE_NAVIOVERLAY_STATE")]
		public const int MsgtypeNavioverlayState = (int) 13;

	}

	/// <summary>
	/// Registered under the same Java class name as the abstract base, so both wrappers map to one
	/// Java type.
	/// </summary>
	[global::Android.Runtime.Register ("com/renlera/base/ae/gmap/AbstractMapMessage", DoNotGenerateAcw=true)]
	internal class AbstractMapMessageInvoker : AbstractMapMessage {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renlera/base/ae/gmap/AbstractMapMessage", typeof (AbstractMapMessageInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public AbstractMapMessageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renlera.base.ae.gmap']/class[@name='AbstractMapMessage']/method[@name='getType' and count(parameter)=0]"
		public override unsafe int Type {
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()I";
				// Calls getType through Java's virtual dispatch, so the Java subclass's
				// implementation supplies the value.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

	}
}
