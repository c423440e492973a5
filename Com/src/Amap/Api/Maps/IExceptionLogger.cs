/*
 * Binds a Java error-reporting interface whose two callbacks hand a managed implementation either
 * a pair of ints or a Java Throwable.
 */
namespace Com.Amap.Api.Maps
{
	[global::Android.Runtime.Register("com/amap/api/maps/ExceptionLogger", "", "Com.Amap.Api.Maps.IExceptionLoggerInvoker")]
	public interface IExceptionLogger : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Java int and C# int are both 32-bit, so these arguments cross JNI unconverted.
		/// </summary>
		[global::Android.Runtime.Register("onDownloaderException", "(II)V", "GetOnDownloaderException_IIHandler:Com.Amap.Api.Maps.IExceptionLoggerInvoker, AndroidMapBinding")]
		void OnDownloaderException(int p0, int p1);
		
		[global::Android.Runtime.Register("onException", "(Ljava/lang/Throwable;)V", "GetOnException_Ljava_lang_Throwable_Handler:Com.Amap.Api.Maps.IExceptionLoggerInvoker, AndroidMapBinding")]
		void OnException(global::Java.Lang.Throwable? p0);

	}
}
