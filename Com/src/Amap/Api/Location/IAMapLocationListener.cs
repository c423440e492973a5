/*
 * Binds a Java location listener interface so a managed class can implement it and receive
 * AMapLocation objects when Java calls onLocationChanged.
 */
namespace Com.Amap.Api.Location
{
	[global::Android.Runtime.Register("com/amap/api/location/AMapLocationListener", "", "Com.Amap.Api.Location.IAMapLocationListenerInvoker")]
	public interface IAMapLocationListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The handler named after the JNI signature, on the invoker type in AndroidMapBinding,
		/// turns the Java call into this managed method.
		/// </summary>
		[global::Android.Runtime.Register("onLocationChanged", "(Lcom/amap/api/location/AMapLocation;)V", "GetOnLocationChanged_Lcom_amap_api_location_AMapLocation_Handler:Com.Amap.Api.Location.IAMapLocationListenerInvoker, AndroidMapBinding")]
		void OnLocationChanged(global::Com.Amap.Api.Location.AMapLocation? p0);

	}
}
