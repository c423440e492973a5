/*
 * Converts a Latlng into the AMap Android LatLng, passing true as the third constructor argument.
 */
namespace LanvoBex.Mobile.Framework.Extension
{
    public static class AMapExtension
    {
        public static Com.Amap.Api.Maps.Model.LatLng ToAndroid(this Latlng latlng)
        {
            return new Com.Amap.Api.Maps.Model.LatLng(latlng.Latitude, latlng.Longtitude, true);
        }
    }
}
