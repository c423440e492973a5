/*
 * Maps AMap native results onto the framework's location and search types.
 * ApplyFromNativeLocationAsync fills an existing AMapLocationInfo in place from a native fix and
 * converts its numeric error code, while ToRegeoCodeAddress and ToErrorCode translate geocoder
 * addresses and exceptions. Both numeric mappings agree: 0 is success, 4 is a network error, and
 * anything else is a generic failure.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using System.Runtime.CompilerServices;
using Android.Locations;
using Com.Amap.Api.Location;
using Com.Amap.Api.Services.Core;
using Com.Amap.Api.Services.Geocoder;
using Com.Amap.Api.Services.Help;
using LanvoBex.Mobile.Framework.ALocation;
using LanvoBex.Mobile.Framework.Services;
using Thread = System.Threading.Thread;

namespace LanvoBex.Mobile.Framework.Android.Extension;

public static class LocationExtension
{
    /// <summary>
    /// Awaits nothing, so it runs to completion synchronously and callers that await it continue at
    /// once.
    /// </summary>
    public static async Task ApplyFromNativeLocationAsync(
        this AMapLocationInfo locationInfo,
        AMapLocation nativeLocation,
        bool needRegeocode,
        CancellationToken cancellationToken = default)
    {
        if (nativeLocation != null)
        {
            locationInfo.Latitude = nativeLocation.Latitude;
            locationInfo.Longitude = nativeLocation.Longitude;

            locationInfo.Province = nativeLocation.Province;
            locationInfo.City = nativeLocation.City;
            locationInfo.District = nativeLocation.District;
            locationInfo.Street = nativeLocation.Street;
            locationInfo.Address = nativeLocation.Address;
            locationInfo.Error = nativeLocation.ErrorInfo;

            locationInfo.PoiName = nativeLocation.PoiName;
            locationInfo.Title = nativeLocation.PoiName;
            // Coordinates and address fields are copied even for a failed fix, so callers must
            // check ErrorCode before trusting them.
            locationInfo.ErrorCode = ConvertErrorCodeWithNativeErrorCode(nativeLocation);
        }
        else
        {
            // A null fix sets only the error code and leaves every other field at whatever the
            // object already held.
            locationInfo.ErrorCode = LocationErrorCode.NativeLocationNull;
        }
    }

    private static LocationErrorCode ConvertErrorCodeWithNativeErrorCode(AMapLocation nativeLocation)
    {
        var locationErrorCode = LocationErrorCode.OtherError;
        // Example: native code 4 becomes NetworkError, while 12 falls through to OtherError.
        if (nativeLocation.ErrorCode == 0)
        {
            locationErrorCode = LocationErrorCode.Success;
        }
        else if (nativeLocation.ErrorCode == 4)
        {
            locationErrorCode = LocationErrorCode.NetworkError;
        }
        else
        {
            locationErrorCode = LocationErrorCode.OtherError;
        }

        return locationErrorCode;
    }

    public static RegeoCodeAddress ToRegeoCodeAddress(this RegeocodeAddress self)
    {
        // The result is always marked Success, since it is built only from an address object.
        return new RegeoCodeAddress()
        {
            Address = self.FormatAddress,
            Province = self.Province,
            City = self.City,
            District = self.District,
            ErrorCode = SearchErrorCode.Success
        };
    }


    public static SearchErrorCode ToErrorCode(this AMapException exception)
    {
        var errorCode = exception.ErrorCode;
        switch (errorCode)
        {
            case 0:
                return SearchErrorCode.Success;
            case 4:
                return SearchErrorCode.NetworkError;
            default:
                return SearchErrorCode.Unknown;
        }
    }
}
