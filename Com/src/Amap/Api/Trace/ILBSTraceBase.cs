/*
 * Declares a trace contract. SetTraceStatusInterval and SetLocationInterval configure intervals,
 * StartTrace and StopTrace bracket a trace that reports to an ITraceStatusListener, and Destroy is
 * also part of the contract. QueryProcessedTrace is separate from StartTrace: it takes a list of
 * TraceLocation points and an ITraceListener.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Amap.Api.Trace
{
	/// <java-name>
	/// com/amap/api/trace/LBSTraceBase
	/// </java-name>
	[global::Android.Runtime.Register("com/amap/api/trace/LBSTraceBase", "", "Com.Amap.Api.Trace.ILBSTraceBaseInvoker")]
	public interface ILBSTraceBase : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		[global::Android.Runtime.Register("setTraceStatusInterval", "(I)V", "GetSetTraceStatusInterval_IHandler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, AndroidMapBinding")]
		void SetTraceStatusInterval (int p0);

		/// <summary>
		/// JNI type J is a 64-bit Java long, so the C# parameter must be long.
		/// </summary>
		[global::Android.Runtime.Register("setLocationInterval", "(J)V", "GetSetLocationInterval_JHandler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, AndroidMapBinding")]
		void SetLocationInterval (long p0);

		/// <summary>
		/// The ITraceStatusListener passed here is the object that receives OnTraceStatus calls.
		/// </summary>
		[global::Android.Runtime.Register("startTrace", "(Lcom/amap/api/trace/TraceStatusListener;)V", "GetStartTrace_Lcom_amap_api_trace_TraceStatusListener_Handler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, AndroidMapBinding")]
		void StartTrace (global::Com.Amap.Api.Trace.ITraceStatusListener p0);

		/// <summary>
		/// Stops the trace. It takes no arguments and returns void.
		/// </summary>
		[global::Android.Runtime.Register("stopTrace", "()V", "GetStopTraceHandler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, AndroidMapBinding")]
		void StopTrace ();

		/// <summary>
		/// Java destroy method. It is separate from Dispose, which the interface gets from
		/// IDisposable.
		/// </summary>
		[global::Android.Runtime.Register("destroy", "()V", "GetDestroyHandler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, AndroidMapBinding")]
		void Destroy ();

		/// <java-name>
		/// queryProcessedTrace
		/// </java-name>
		[global::Android.Runtime.Register("queryProcessedTrace", "(ILjava/util/List;ILcom/amap/api/trace/TraceListener;)V", "GetQueryProcessedTrace_ILjava_util_List_ILcom_amap_api_trace_TraceListener_Handler:Com.Amap.Api.Trace.ILBSTraceBaseInvoker, AndroidMapBinding")]
		void QueryProcessedTrace (int p0, global::System.Collections.Generic.IList<global::Com.Amap.Api.Trace.TraceLocation> p1, int p2, global::Com.Amap.Api.Trace.ITraceListener p3);
	}
}
