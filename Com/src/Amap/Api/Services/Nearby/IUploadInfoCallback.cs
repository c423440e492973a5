/*
 * Declares a Java callback through which Java pulls an UploadInfo from the implementer. The
 * Obsolete attribute makes the compiler warn wherever the type is used.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Services.Nearby
{
	/// <java-name>
	/// com/amap/api/services/nearby/UploadInfoCallback
	/// </java-name>
	[global::System.Obsolete(@"This class is obsoleted in this android platform")]
	[global::Android.Runtime.Register("com/amap/api/services/nearby/UploadInfoCallback", "", "Com.Amap.Api.Services.Nearby.IUploadInfoCallbackInvoker")]
	public interface IUploadInfoCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Java calls this method and uses the returned UploadInfo, so data flows from the managed
		/// implementation back to Java rather than in the usual callback direction.
		/// </summary>
		[global::Android.Runtime.Register("OnUploadInfoCallback", "()Lcom/amap/api/services/nearby/UploadInfo;", "GetOnUploadInfoCallbackHandler:Com.Amap.Api.Services.Nearby.IUploadInfoCallbackInvoker, AndroidMapBinding")]
		global::Com.Amap.Api.Services.Nearby.UploadInfo OnUploadInfoCallback ();
	}
}
