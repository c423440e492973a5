/*
 * Declares the listener that QueryProcessedTrace takes as its last argument. It has three Java
 * callbacks: one for finished results, one for failure with an int and a string, and one for
 * progress. The two callbacks that carry points deliver them as lists of LatLng.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Amap.Api.Trace
{
	/// <java-name>
	/// com/amap/api/trace/TraceListener
	/// </java-name>
	[global::Android.Runtime.Register("com/amap/api/trace/TraceListener", "", "Com.Amap.Api.Trace.ITraceListenerInvoker")]
	public interface ITraceListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// JNI signature (ILjava/util/List;II)V, meaning an int, a java.util.List surfaced as
		/// IList&lt;LatLng&gt;, then two ints.
		/// </summary>
		[global::Android.Runtime.Register("onFinished", "(ILjava/util/List;II)V", "GetOnFinished_ILjava_util_List_IIHandler:Com.Amap.Api.Trace.ITraceListenerInvoker, AndroidMapBinding")]
		void OnFinished (int p0, global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.LatLng> p1, int p2, int p3);

		/// <summary>
		/// A failure report that carries an int and a string.
		/// </summary>
		[global::Android.Runtime.Register("onRequestFailed", "(ILjava/lang/String;)V", "GetOnRequestFailed_ILjava_lang_String_Handler:Com.Amap.Api.Trace.ITraceListenerInvoker, AndroidMapBinding")]
		void OnRequestFailed (int p0, string p1);

		/// <summary>
		/// Here the list comes last, after two ints, so the argument order differs from OnFinished.
		/// </summary>
		[global::Android.Runtime.Register("onTraceProcessing", "(IILjava/util/List;)V", "GetOnTraceProcessing_IILjava_util_List_Handler:Com.Amap.Api.Trace.ITraceListenerInvoker, AndroidMapBinding")]
		void OnTraceProcessing (int p0, int p1, global::System.Collections.Generic.IList<global::Com.Amap.Api.Maps.Model.LatLng> p2);
	}
}
