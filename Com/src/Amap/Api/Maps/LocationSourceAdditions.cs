/*
 * Binds a Java location-source contract and its nested callback interface so managed code can feed
 * positions to Java. Activate gives the implementer an ILocationSourceOnLocationChangedListener,
 * through which it passes android.location.Location values back to Java; Deactivate takes no
 * arguments and returns nothing.
 */
namespace Com.Amap.Api.Maps
{
	[global::Android.Runtime.Register("com/amap/api/maps/LocationSource", "", "Com.Amap.Api.Maps.ILocationSourceInvoker")]
	public interface ILocationSource : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		[global::Android.Runtime.Register("activate", "(Lcom/amap/api/maps/LocationSource$OnLocationChangedListener;)V", "GetActivate_Lcom_amap_api_maps_LocationSource_OnLocationChangedListener_Handler:Com.Amap.Api.Maps.ILocationSourceInvoker, AndroidMapBinding")]
		void Activate(global::Com.Amap.Api.Maps.ILocationSourceOnLocationChangedListener? p0);

		[global::Android.Runtime.Register("deactivate", "()V", "GetDeactivateHandler:Com.Amap.Api.Maps.ILocationSourceInvoker, AndroidMapBinding")]
		void Deactivate();

	}
}

namespace Com.Amap.Api.Maps
{
	/// <summary>
	/// The Java nested type LocationSource$OnLocationChangedListener becomes a separate top-level
	/// interface whose name joins the outer and inner names.
	/// </summary>
	[global::Android.Runtime.Register("com/amap/api/maps/LocationSource$OnLocationChangedListener", "", "Com.Amap.Api.Maps.ILocationSourceOnLocationChangedListenerInvoker")]
	public interface ILocationSourceOnLocationChangedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Takes Android's platform Location, unlike the AMapLocation that IAMapLocationListener
		/// receives.
		/// </summary>
		[global::Android.Runtime.Register("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler:Com.Amap.Api.Maps.ILocationSourceOnLocationChangedListenerInvoker, AndroidMapBinding")]
		void OnLocationChanged(global::Android.Locations.Location? p0);

	}
}
