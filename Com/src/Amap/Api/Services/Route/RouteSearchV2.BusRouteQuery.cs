/*
 * Wraps Java route-query and route-cost objects so managed code can read and write their fields
 * through JNI, and so Java can call back into managed overrides. A managed property getter, setter
 * or method looks up a Java method by a "name.signature" string in the class's peer-member table
 * and invokes it on the object's Java handle. Strings, numbers and object references are converted
 * at the boundary. In the other direction, a static Get…Handler builds a delegate once and caches
 * it in a static field. That delegate targets a static n_ method, which maps the raw JNI handle
 * back to the managed instance and calls the same virtual member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Amap.Api.Services.Route {
	public partial class RouteSearchV2 : global::Java.Lang.Object {


		public partial class BusRouteQuery : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Java.Lang.ICloneable {

			/// <summary>
			/// Peer-member table bound to the Java class name. Every InvokeVirtual… call in this
			/// class finds its Java method through it by the string key, so each key's name and
			/// signature must match the Java method exactly.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/RouteSearchV2$BusRouteQuery", typeof (RouteSearchV2.BusRouteQuery));

			public virtual unsafe string? DestinationPoiId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='getDestinationPoiId' and count(parameter)=0]"
				[Register ("getDestinationPoiId", "()Ljava/lang/String;", "GetGetDestinationPoiIdHandler")]
				get {
					// The Java call returns a local string reference. TransferLocalRef hands it to
					// GetString, which converts it to a managed string and releases it, so the
					// reference does not outlive the conversion.
					return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDestinationPoiId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='setDestinationPoiId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setDestinationPoiId", "(Ljava/lang/String;)V", "GetSetDestinationPoiId_Ljava_lang_String_Handler")]
				set {
					// NewString makes a Java local reference from the managed value. The finally
					// deletes it after the call, so repeated sets do not pile up local references
					// in the current JNI frame.
					IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
					try {
						// stackalloc keeps the one-slot argument array on the stack, which is why
						// the accessor is unsafe. The array lives only for this call.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setDestinationPoiId.(Ljava/lang/String;)V", this, __args);
					} finally {
						Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Named in the Register attribute of FromAndTo. The delegate is created on the first
			/// request and stored in the static field, so later requests get the same instance.
			/// </summary>
			static Delegate GetGetFromAndToHandler ()
			{
				if (cb_getFromAndTo == null)
					cb_getFromAndTo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFromAndTo);
				return cb_getFromAndTo;
			}

			static IntPtr n_GetFromAndTo (IntPtr jnienv, IntPtr native__this)
			{
				// Runs when Java calls getFromAndTo on a managed subclass. DoNotTransfer finds the
				// managed peer without taking the caller's reference, and ToLocalJniHandle returns
				// the result to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).FromAndTo);
			}

			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.FromAndTo? FromAndTo {
				[global::Android.Runtime.Register ("getFromAndTo", "()Lcom/amap/api/services/route/RouteSearchV2$FromAndTo;", "GetGetFromAndToHandler")]
				get {
					const string __id = "getFromAndTo.()Lcom/amap/api/services/route/RouteSearchV2$FromAndTo;";
					try {
						// The key's signature says no arguments and a RouteSearchV2$FromAndTo
						// result.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// TransferLocalRef lets GetObject take over the returned local reference
						// while it wraps the Java object in a managed peer of the FromAndTo type.
						return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.FromAndTo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Same lazy pattern as the other handlers: build the delegate when the slot is null,
			/// then return the cached one.
			/// </summary>
			static Delegate GetGetMaxTransHandler ()
			{
				if (cb_getMaxTrans == null)
					cb_getMaxTrans = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxTrans);
				return cb_getMaxTrans;
			}

			/// <summary>
			/// An int crosses JNI unchanged, so unlike the string and object callbacks no handle
			/// conversion is needed on the way back.
			/// </summary>
			static int n_GetMaxTrans (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxTrans;
			}

			static Delegate GetSetMaxTrans_IHandler ()
			{
				if (cb_setMaxTrans_I == null)
					cb_setMaxTrans_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxTrans_I);
				return cb_setMaxTrans_I;
			}

			static void n_SetMaxTrans_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				// The ! asserts that the Java receiver maps to a managed peer. Assigning the
				// property goes through the virtual setter, so a subclass override of MaxTrans
				// runs.
				var __this = global::Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.MaxTrans = p0;
			}

			public virtual unsafe int MaxTrans {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='getMaxTrans' and count(parameter)=0]"
				[Register ("getMaxTrans", "()I", "GetGetMaxTransHandler")]
				get {
					// "()I" means no arguments and an int result, read with the Int32 invoke
					// variant.
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getMaxTrans.()I", this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='setMaxTrans' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setMaxTrans", "(I)V", "GetSetMaxTrans_IHandler")]
				set {
					// The int goes into a JniArgumentValue, whose layout matches a JNI jvalue.
					// "(I)V" takes one int and returns nothing.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setMaxTrans.(I)V", this, __args);
				}
			}

			static Delegate GetGetModeHandler ()
			{
				if (cb_getMode == null)
					cb_getMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMode);
				return cb_getMode;
			}

			static int n_GetMode (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Mode;
			}

			/// <summary>
			/// Read-only on the managed side. Only the getter and the n_GetMode callback are bound,
			/// so there is no setter handler for Mode.
			/// </summary>
			public virtual unsafe int Mode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='getMode' and count(parameter)=0]"
				[Register ("getMode", "()I", "GetGetModeHandler")]
				get {
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getMode.()I", this, null);
				}
			}

			static Delegate GetGetMultiExportHandler ()
			{
				if (cb_getMultiExport == null)
					cb_getMultiExport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMultiExport);
				return cb_getMultiExport;
			}

			static int n_GetMultiExport (IntPtr jnienv, IntPtr native__this)
			{
				// Reads through the virtual MultiExport property, so an override in a managed
				// subclass supplies the value Java sees.
				return Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MultiExport;
			}

			static Delegate GetSetMultiExport_IHandler ()
			{
				if (cb_setMultiExport_I == null)
					cb_setMultiExport_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMultiExport_I);
				return cb_setMultiExport_I;
			}

			static void n_SetMultiExport_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards the int from Java to the virtual setter unchanged. No range check
				// happens on the managed side.
				__this.MultiExport = p0;
			}

			public virtual unsafe int MultiExport {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='getMultiExport' and count(parameter)=0]"
				[Register ("getMultiExport", "()I", "GetGetMultiExportHandler")]
				get {
					// Same int pattern as MaxTrans, keyed on getMultiExport.
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getMultiExport.()I", this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='setMultiExport' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setMultiExport", "(I)V", "GetSetMultiExport_IHandler")]
				set {
					// Passes the value to setMultiExport as is. Whatever range the Java method
					// accepts is enforced there, not here.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setMultiExport.(I)V", this, __args);
				}
			}

			static Delegate GetGetNightFlagHandler ()
			{
				if (cb_getNightFlag == null)
					cb_getNightFlag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNightFlag);
				return cb_getNightFlag;
			}

			static int n_GetNightFlag (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NightFlag;
			}

			/// <summary>
			/// Read-only like Mode. A getter and its n_GetNightFlag callback are bound, and no
			/// setter.
			/// </summary>
			public virtual unsafe int NightFlag {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='getNightFlag' and count(parameter)=0]"
				[Register ("getNightFlag", "()I", "GetGetNightFlagHandler")]
				get {
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getNightFlag.()I", this, null);
				}
			}

			static Delegate GetGetOriginPoiIdHandler ()
			{
				if (cb_getOriginPoiId == null)
					cb_getOriginPoiId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOriginPoiId);
				return cb_getOriginPoiId;
			}

			static IntPtr n_GetOriginPoiId (IntPtr jnienv, IntPtr native__this)
			{
				// Turns the managed OriginPoiId into a new Java local reference. That reference is
				// returned to the Java caller rather than deleted here, unlike the one in the
				// managed setter.
				return JNIEnv.NewString (Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OriginPoiId);
			}

			static Delegate GetSetOriginPoiId_Ljava_lang_String_Handler ()
			{
				if (cb_setOriginPoiId_Ljava_lang_String_ == null)
					cb_setOriginPoiId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOriginPoiId_Ljava_lang_String_);
				return cb_setOriginPoiId_Ljava_lang_String_;
			}

			static void n_SetOriginPoiId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// DoNotTransfer leaves the caller's string reference untouched, because Java owns
				// arguments passed to a native method. Only the converted managed copy reaches the
				// setter.
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OriginPoiId = p0;
			}

			public virtual unsafe string? OriginPoiId {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='getOriginPoiId' and count(parameter)=0]"
				[Register ("getOriginPoiId", "()Ljava/lang/String;", "GetGetOriginPoiIdHandler")]
				get {
					// Same conversion as DestinationPoiId: the returned local reference is
					// released inside GetString.
					return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getOriginPoiId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='setOriginPoiId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setOriginPoiId", "(Ljava/lang/String;)V", "GetSetOriginPoiId_Ljava_lang_String_Handler")]
				set {
					// Mirrors the DestinationPoiId setter. The local reference made here is
					// deleted in the finally even if the Java call throws.
					IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setOriginPoiId.(Ljava/lang/String;)V", this, __args);
					} finally {
						Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			static Delegate GetGetShowFieldsHandler ()
			{
				if (cb_getShowFields == null)
					cb_getShowFields = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetShowFields);
				return cb_getShowFields;
			}

			static int n_GetShowFields (IntPtr jnienv, IntPtr native__this)
			{
				// Reads through the virtual ShowFields property, so a managed override decides
				// what Java gets back.
				return Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowFields;
			}

			static Delegate GetSetShowFields_IHandler ()
			{
				if (cb_setShowFields_I == null)
					cb_setShowFields_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetShowFields_I);
				return cb_setShowFields_I;
			}

			static void n_SetShowFields_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				var __this = global::Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ShowFields = p0;
			}

			/// <summary>
			/// The value is passed between the two sides unchanged. Any meaning given to particular
			/// numbers belongs to the Java class.
			/// </summary>
			public virtual unsafe int ShowFields {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='getShowFields' and count(parameter)=0]"
				[Register ("getShowFields", "()I", "GetGetShowFieldsHandler")]
				get {
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getShowFields.()I", this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='setShowFields' and count(parameter)=1 and parameter[1][@type='int']]"
				[Register ("setShowFields", "(I)V", "GetSetShowFields_IHandler")]
				set {
					// Same one-int argument layout as the MaxTrans and MultiExport setters.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setShowFields.(I)V", this, __args);
				}
			}

			static Delegate GetGetTimeHandler ()
			{
				if (cb_getTime == null)
					cb_getTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTime);
				return cb_getTime;
			}

			/// <summary>
			/// Time is a string on both sides. The managed value is converted to a new Java string
			/// and returned to Java as a local reference.
			/// </summary>
			static IntPtr n_GetTime (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.NewString (Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Time);
			}

			static Delegate GetSetTime_Ljava_lang_String_Handler ()
			{
				if (cb_setTime_Ljava_lang_String_ == null)
					cb_setTime_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTime_Ljava_lang_String_);
				return cb_setTime_Ljava_lang_String_;
			}

			/// <summary>
			/// Neither this callback nor the managed setter parses the string. It reaches the Time
			/// property exactly as Java sent it.
			/// </summary>
			static void n_SetTime_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Time = p0;
			}

			public virtual unsafe string? Time {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='getTime' and count(parameter)=0]"
				[Register ("getTime", "()Ljava/lang/String;", "GetGetTimeHandler")]
				get {
					// Time is read as a Java string, not a date type, and comes back as a nullable
					// managed string.
					return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTime.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.BusRouteQuery']/method[@name='setTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setTime", "(Ljava/lang/String;)V", "GetSetTime_Ljava_lang_String_Handler")]
				set {
					// The string is passed to setTime without parsing. The local reference is
					// deleted in the finally once the call returns.
					IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setTime.(Ljava/lang/String;)V", this, __args);
					} finally {
						Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			static Delegate GetCloneHandler ()
			{
				if (cb_clone == null)
					cb_clone = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Clone);
				return cb_clone;
			}

			static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
			{
				// When Java calls clone on a managed subclass, the virtual Clone runs. Its result
				// is converted to a new local reference, and a null result becomes a zero handle.
				return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Clone ());
			}

			/// <summary>
			/// Binds clone with the concrete RouteSearchV2$BusRouteQuery return type in its
			/// signature, so callers get a BusRouteQuery without a cast.
			/// </summary>
			[global::Android.Runtime.Register ("clone", "()Lcom/amap/api/services/route/RouteSearchV2$BusRouteQuery;", "GetCloneHandler")]
			public virtual unsafe global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery? Clone ()
			{
				const string __id = "clone.()Lcom/amap/api/services/route/RouteSearchV2$BusRouteQuery;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the new or reused
					// managed peer of the copy.
					return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Services.Route.RouteSearchV2.BusRouteQuery> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate GetDescribeContentsHandler ()
			{
				if (cb_describeContents == null)
					cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
				return cb_describeContents;
			}

			static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
			{
				// Lets a managed subclass answer describeContents for the Parcelable contract
				// through the virtual method.
				return Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DescribeContents ();
			}

			[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
			public virtual unsafe int DescribeContents ()
			{
				const string __id = "describeContents.()I";
				try {
					// Returns whatever the Java describeContents reports, as a plain int.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
			{
				if (cb_writeToParcel_Landroid_os_Parcel_I == null)
					cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
				return cb_writeToParcel_Landroid_os_Parcel_I;
			}

			/// <summary>
			/// Java passes the Parcel as a raw handle and the flags as an int. Both are rebuilt as
			/// managed values before the virtual WriteToParcel runs. The enum cast keeps flag
			/// values that have no named member.
			/// </summary>
			static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
			{
				var __this = global::Java.Lang.Object.GetObject<RouteSearchV2.BusRouteQuery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				var p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
				__this.WriteToParcel (p0, p1);
			}

			[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
			public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
			{
				const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null parcel is sent as a zero handle. Otherwise the Java handle of the
					// managed Parcel wrapper is passed.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue ((int) p1);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive keeps the managed Parcel wrapper reachable until the JNI call
					// returns, so collection cannot release its handle partway through.
					GC.KeepAlive (p0);
				}
			}
		}

		/// <summary>
		/// Register ties this managed type to the Java CurveCost class. DoNotGenerateAcw means no
		/// Java callable wrapper is produced, so the existing Java class is used directly.
		/// </summary>
		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$CurveCost", DoNotGenerateAcw = true)]
		public class CurveCost : global::Java.Lang.Object {

			/// <summary>
			/// Slots for the callback delegates, one per bound getter and setter of Access and
			/// Value. A slot stays null until its Get…Handler is first asked for it.
			/// </summary>
			static Delegate? cb_getAccess;

			static Delegate? cb_setAccess_F;

			static Delegate? cb_getValue;

			static Delegate? cb_setValue_F;
			/// <summary>
			/// Peer-member table for CurveCost. The Access and Value accessors and the constructor
			/// find their Java methods through it.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/amap/api/services/route/RouteSearchV2$CurveCost", typeof (RouteSearchV2.CurveCost));

			/// <summary>
			/// Exposes the Java class reference held by the table, for code that needs the raw
			/// class handle.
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
			/// Used when wrapping an existing Java object. The handle and its ownership rule come
			/// from the caller, and no new Java object is created.
			/// </summary>
			protected CurveCost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CurveCost']"
			[Register (".ctor", "()V", "")]
			public CurveCost () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java object is already attached to this instance, for
				// example when Java itself created it. Creating another one here would replace
				// that link.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// GetType() rather than a fixed type, so a managed subclass gets a Java object
					// of its own Java type.
					var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// SetHandle takes over the local reference first because FinishCreateInstance
					// needs this instance's handle to run the Java no-argument constructor on it.
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			static Delegate GetGetAccessHandler ()
			{
				if (cb_getAccess == null)
					cb_getAccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetAccess);
				return cb_getAccess;
			}

			static float n_GetAccess (IntPtr jnienv, IntPtr native__this)
			{
				// A float crosses JNI unchanged. The value comes from the virtual Access property,
				// so a subclass override is what Java reads.
				return Java.Lang.Object.GetObject<RouteSearchV2.CurveCost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Access;
			}

			static Delegate GetSetAccess_FHandler ()
			{
				if (cb_setAccess_F == null)
					cb_setAccess_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetAccess_F);
				return cb_setAccess_F;
			}

			static void n_SetAccess_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				var __this = global::Java.Lang.Object.GetObject<RouteSearchV2.CurveCost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Forwards Java's float to the virtual setter. The ! assumes the receiver maps to
				// a managed peer.
				__this.Access = p0;
			}

			public virtual unsafe float Access {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CurveCost']/method[@name='getAccess' and count(parameter)=0]"
				[Register ("getAccess", "()F", "GetGetAccessHandler")]
				get {
					// "()F" means no arguments and a float result, read with the single-precision
					// invoke variant.
					return _members.InstanceMethods.InvokeVirtualSingleMethod ("getAccess.()F", this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CurveCost']/method[@name='setAccess' and count(parameter)=1 and parameter[1][@type='float']]"
				[Register ("setAccess", "(F)V", "GetSetAccess_FHandler")]
				set {
					// One float argument for "(F)V". The slot lives on the stack only for this
					// call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAccess.(F)V", this, __args);
				}
			}

			static Delegate GetGetValueHandler ()
			{
				if (cb_getValue == null)
					cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetValue);
				return cb_getValue;
			}

			static float n_GetValue (IntPtr jnienv, IntPtr native__this)
			{
				// Same pattern as n_GetAccess: it reads the virtual Value property and returns the
				// float to Java.
				return Java.Lang.Object.GetObject<RouteSearchV2.CurveCost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Value;
			}

			static Delegate GetSetValue_FHandler ()
			{
				if (cb_setValue_F == null)
					cb_setValue_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetValue_F);
				return cb_setValue_F;
			}

			static void n_SetValue_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				var __this = global::Java.Lang.Object.GetObject<RouteSearchV2.CurveCost> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Hands Java's float to the virtual Value setter unchanged.
				__this.Value = p0;
			}

			public virtual unsafe float Value {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CurveCost']/method[@name='getValue' and count(parameter)=0]"
				[Register ("getValue", "()F", "GetGetValueHandler")]
				get {
					// Reads the Java float from getValue. No conversion is needed for a primitive.
					return _members.InstanceMethods.InvokeVirtualSingleMethod ("getValue.()F", this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CurveCost']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='float']]"
				[Register ("setValue", "(F)V", "GetSetValue_FHandler")]
				set {
					// Sends the float to setValue. No range check happens on the managed side.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setValue.(F)V", this, __args);
				}
			}
		}

		[global::Android.Runtime.Register ("com/amap/api/services/route/RouteSearchV2$CustomCostMode", DoNotGenerateAcw=true)]
		public partial class CustomCostMode : global::Java.Lang.Object {

			/// <summary>
			/// Slots for callback delegates, named after the Java getters, setters and toJson they
			/// stand for. A slot stays null until its handler first builds the delegate, as the
			/// AuxCost handlers below do.
			/// </summary>
			static Delegate? cb_getAuxCost;

			static Delegate? cb_setAuxCost_F;

			static Delegate? cb_getCurveCost;

			static Delegate? cb_setCurveCost_Lcom_amap_api_services_route_RouteSearchV2_CurveCost_;

			static Delegate? cb_getFerryCost;

			static Delegate? cb_setFerryCost_F;

			static Delegate? cb_getPowerTrainLosses;

			static Delegate? cb_setPowerTrainLosses_Lcom_amap_api_services_route_RouteSearchV2_PowerTrainLoss_;

			static Delegate? cb_getSlopeCost;

			static Delegate? cb_setSlopeCost_Lcom_amap_api_services_route_RouteSearchV2_SlopeCost_;

			static Delegate? cb_getSpeedCosts;

			static Delegate? cb_setSpeedCosts_Ljava_util_List_;

			static Delegate? cb_getTransCost;

			static Delegate? cb_setTransCost_Lcom_amap_api_services_route_RouteSearchV2_TransCost_;

			static Delegate? cb_toJson;

			/// <summary>
			/// Raw Java class handle from this class's peer-member table, used the same way as
			/// CurveCost's class_ref.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points the base class at CustomCostMode's table, so lookups use this Java
				// class's methods.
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
			/// Wraps an existing Java object using the caller's handle and ownership rule. No Java
			/// constructor runs here.
			/// </summary>
			protected CustomCostMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CustomCostMode']"
			[Register (".ctor", "()V", "")]
			public CustomCostMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java object is already attached, just as in the CurveCost
				// constructor.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Allocates the Java object for the runtime type, takes over its local
					// reference, then runs the Java "()V" constructor. This order is required
					// because the constructor call needs the handle set.
					var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Built lazily, then cached in cb_getAuxCost for later requests.
			/// </summary>
			static Delegate GetGetAuxCostHandler ()
			{
				if (cb_getAuxCost == null)
					cb_getAuxCost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetAuxCost);
				return cb_getAuxCost;
			}

			static float n_GetAuxCost (IntPtr jnienv, IntPtr native__this)
			{
				// Returns the virtual AuxCost to Java as a raw float.
				return Java.Lang.Object.GetObject<RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AuxCost;
			}

			static Delegate GetSetAuxCost_FHandler ()
			{
				if (cb_setAuxCost_F == null)
					cb_setAuxCost_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetAuxCost_F);
				return cb_setAuxCost_F;
			}

			static void n_SetAuxCost_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				var __this = global::Java.Lang.Object.GetObject<RouteSearchV2.CustomCostMode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Hands Java's float to the virtual AuxCost setter, so a managed override sees the
				// value.
				__this.AuxCost = p0;
			}

			public virtual unsafe float AuxCost {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CustomCostMode']/method[@name='getAuxCost' and count(parameter)=0]"
				[Register ("getAuxCost", "()F", "GetGetAuxCostHandler")]
				get {
					// Reads getAuxCost, a no-argument method with a float result.
					return _members.InstanceMethods.InvokeVirtualSingleMethod ("getAuxCost.()F", this, null);
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.services.route']/class[@name='RouteSearchV2.CustomCostMode']/method[@name='setAuxCost' and count(parameter)=1 and parameter[1][@type='float']]"
				[Register ("setAuxCost", "(F)V", "GetSetAuxCost_FHandler")]
				set {
					// Passes one float to setAuxCost through a stack-allocated argument slot that
					// is freed when the accessor returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAuxCost.(F)V", this, __args);
				}
			}
		}
	}
}
