/*
 * Declares the listener that StartTrace takes. Java reports trace status through its single
 * method.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Amap.Api.Trace
{
	/// <java-name>
	/// com/amap/api/trace/TraceStatusListener
	/// </java-name>
	[global::Android.Runtime.Register("com/amap/api/trace/TraceStatusListener", "", "Com.Amap.Api.Trace.ITraceStatusListenerInvoker")]
	public interface ITraceStatusListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Takes two Java lists, one of TraceLocation and one of LatLng, followed by a string, as
		/// the JNI signature (Ljava/util/List;Ljava/util/List;Ljava/lang/String;)V shows.
		/// </summary>
		[global::Android.Runtime.Register("onTraceStatus", "(Ljava/util/List;Ljava/util/List;Ljava/lang/String;)V", "GetOnTraceStatus_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Handler:Com.Amap.Api.Trace.ITraceStatusListenerInvoker, AndroidMapBinding")]
		void OnTraceStatus (global::System.Collections.Generic.IList<global::Com.Amap.Api.Trace.TraceLocation> p0, global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.LatLng> p1, string p2);
	}
}
