/*
 * Wraps the Amap Android SDK's reverse geocoding, POI search and distance calls behind async
 * methods, and starts an installed map app for navigation. Both searches run the blocking SDK call
 * on the default thread pool through Task.Factory.StartNew with the caller's token, so a token
 * that is already cancelled keeps the work from starting. SelectNavi scans the installed packages,
 * builds one view Intent for each map app it recognizes, lets an INaviSelector choose by label,
 * and starts the chosen Intent. The GeocodeSearch created in the constructor is reused by each
 * RegeoSearchAsync call.
 */
using Android.App;
using Com.Amap.Api.Location;
using Com.Amap.Api.Services.Core;
using Com.Amap.Api.Services.Geocoder;
using Com.Amap.Api.Services.Poisearch;
using AndroidApp = Android.App.Application;
using LanvoBex.Mobile.Framework.Android.Extension;
using LanvoBex.Mobile.Framework.Services;
using System.Text;

namespace LanvoBex.Mobile.Framework;

public class AMapService : IAMapService, IDisposable
{
    /// <summary>
    /// FindAllMapApps compares installed package names exactly against the first two constants.
    /// Each builder sets its constant as the Intent's target package, so only that app can handle
    /// the Intent.
    /// </summary>
    private const string AMapNaviPackageName = "com.renlera.minimap";
    private const string BaiduNaviPackageName = "com.baidu.BaiduMap";
    private const string GoogleNaviPackageName = "com.google.android.apps.maps";

    /// <summary>
    /// Created once with the application context and called from pool threads by RegeoSearchAsync.
    /// </summary>
    private GeocodeSearch? _geocodeSearch;

    public AMapService()
    {
        _geocodeSearch = new GeocodeSearch(AndroidApp.Context);
    }

    public void Dispose()
    {
    }

    public void Destroy()
    {
        Dispose();
    }

    /// <inheritdoc/>
    public Task<RegeoCodeAddress> RegeoSearchAsync(double lat, double lng, int radius = 500,
        CancellationToken cancellationToken = default)
    {
        // The query is built before the task starts. The radius is passed through as given, 500 by
        // default, and the third argument is the fixed string shown.
        var query = new RegeocodeQuery(new LatLonPoint(lat, lng), radius, "renlera");
        return Task.Factory.StartNew(() =>
        {
            // Exceptions thrown inside the work never fault the task. An Amap exception is mapped
            // to its error code and any other exception to Unknown, and both come back as an error
            // RegeoCodeAddress.
            try
            {
                RegeocodeAddress r = _geocodeSearch.GetFromLocation(query);
                return r.ToRegeoCodeAddress();
            }
            catch (AMapException ex)
            {
                return RegeoCodeAddress.Error(ex.ToErrorCode());
            }
            catch (Exception)
            {
                return RegeoCodeAddress.Error(SearchErrorCode.Unknown);
            }
        }, cancellationToken, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
    }

    /// <inheritdoc/>
    public Task<List<PoiResultItem>> SearchPoiAsync(PoiQuery query, double radius = 1000, CancellationToken cancellationToken = default)
    {
        // Unlike reverse geocoding, this method catches no exceptions, so an SDK failure faults
        // the returned task.
        return Task.Factory.StartNew(() =>
        {
            var option = new PoiSearch.Query(query.Keyword, "");
            // When Coord is missing, the search centre falls back to latitude 0 and longitude 0.
            option.Location = new LatLonPoint(query.Coord?.Latitude ?? default, query.Coord?.Longtitude ?? default);
            // Results are sorted nearest first. PageSize and PageNumber go straight to the SDK.
            option.DistanceSort = true;
            option.PageSize = query.PageSize;
            option.PageNum = query.PageNumber;
            var search = new PoiSearch(AndroidApp.Context, option);
            // The circular bound reuses the same centre, and the radius is truncated to an int, so
            // 1500.9 becomes 1500.
            search.Bound = new PoiSearch.SearchBound(new LatLonPoint(option.Location.Latitude, option.Location.Longitude),
                (int)radius, true);
            PoiResult? poiResult = search.SearchPOI();
            // Cancellation is checked only after the blocking search returns. If the token is
            // cancelled during the call, the task ends as cancelled and the results are thrown
            // away.
            cancellationToken.ThrowIfCancellationRequested();
            // A null result or a null Pois list makes this method return null, not an empty list.
            var result = poiResult?.Pois?.Select(poi => new PoiResultItem
            {
                Address = poi.Snippet,
                Latitude = poi.LatLonPoint.Latitude,
                Longitude = poi.LatLonPoint.Longitude,
                Province = poi.ProvinceName,
                City = poi.CityName,
                District = poi.AdName,
                PoiName = poi.Title,
                Distance = poi.Distance
            })
                .ToList();
            return result;
        }, cancellationToken, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
    }


    /// <summary>
    ///     指定的两个经度点之间的距离
    /// </summary>
    public double CalculatDistance(Latlng startLatLng, Latlng destLatLng)
    {
        // Turns each Latlng into a DPoint and returns the SDK's straight-line distance between
        // them, with no unit conversion done here.
        return CoordinateConverter.CalculateLineDistance(new DPoint(startLatLng.Latitude, startLatLng.Longtitude),
            new DPoint(destLatLng.Latitude, destLatLng.Longtitude));
    }

    /// <inheritdoc/>
    public async void SelectNavi(AddressInfo addressInfo, INaviSelector? naviSelector)
    {
        var maps = FindAllMapApps(addressInfo);
        // A null selector means nothing is offered or started.
        if (naviSelector == null) return;
        // The selector gets the labels in the same order as maps, so the index it returns picks
        // the matching Intent. An out-of-range index, such as -1, starts nothing.
        var index = await naviSelector.SelectNavi(maps.Select(navi => navi.Item1).ToList());
        if (index >= 0 && index < maps.Count)
        {
            // Started from the application context, not an activity, so it needs a new task.
            maps[index].Item2.AddFlags(global::Android.Content.ActivityFlags.NewTask);
            AndroidApp.Context?.StartActivity(maps[index].Item2);
        }
    }

    /// <summary>
    /// Returns one label and Intent pair for each installed package whose name equals one of the
    /// two constants. A null or empty package list gives an empty list.
    /// </summary>
    private List<Tuple<string, global::Android.Content.Intent>> FindAllMapApps(AddressInfo addressInfo)
    {
        List<Tuple<string, global::Android.Content.Intent>> ret = new();
        IList<global::Android.Content.PM.PackageInfo>? packages = AndroidApp.Context.PackageManager
            .GetInstalledPackages(global::Android.Content.PM.PackageInfoFlags.MatchAll);
        if (packages != null && packages.Any())
        {
            ret = packages.Where(pck => pck.PackageName.Equals(AMapNaviPackageName) ||
                                        pck.PackageName.Equals(BaiduNaviPackageName))
                .Select(app =>
                {
                    // Each matched package becomes a pair of a fixed display label and an Intent
                    // aimed at the AddressInfo destination.
                    if (app.PackageName.Equals(AMapNaviPackageName))
                    {
                        return Tuple.Create("高德地图", CreateAmapNaviIntent(addressInfo.Address, addressInfo.Latitude,
                            addressInfo.Longitude));
                    }
                    else if (app.PackageName.Equals(BaiduNaviPackageName))
                    {
                        return Tuple.Create("百度地图", CreateBaiduNaviIntent(addressInfo.Address, addressInfo.Latitude,
                            addressInfo.Longitude));
                    }
                    return null;
                })
                .ToList();
        }
        return ret;
    }

    /// <summary>
    /// Builds a view Intent limited to the package, with a route-plan URI. The destination name is
    /// escaped, so a title of "A B" becomes dname=A%20B.
    /// </summary>
    private global::Android.Content.Intent CreateAmapNaviIntent(string title, double lat, double lng)
    {
        var intent = new global::Android.Content.Intent();
        intent.AddCategory(global::Android.Content.Intent.CategoryDefault);
        // The destination name is escaped for the query string; the coordinates are appended as is.
        var url = new StringBuilder("amapuri://route/plan?")
        .Append("sourceApplication=").Append(AndroidApp.Context.PackageName).Append('&')
        .Append("dname=").Append(global::System.Uri.EscapeDataString(title ?? string.Empty)).Append('&')
        .Append("dlat=").Append(lat).Append('&')
        .Append("dlon=").Append(lng).Append('&')
        .Append("dev=").Append(0).Append('&') // 根据acnavi的建议 不使用发车点暂时选择 0 使用定位点为起客点
        .Append("t=0");
        intent.SetData(global::Android.Net.Uri.Parse(url.ToString()));
        intent.SetAction(global::Android.Content.Intent.ActionView);
        intent.SetPackage(AMapNaviPackageName);
        return intent;
    }

    private global::Android.Content.Intent CreateBaiduNaviIntent(string title, double lat, double lng)
    {

        // 传递目的地的坐标系为gcj02
        var intent = new global::Android.Content.Intent();
        intent.AddCategory(global::Android.Content.Intent.CategoryDefault);
        // Name and coordinates share one destination value, split by '|', with latitude before
        // longitude (destination=name:…|latlng:lat,lng). The URI also declares coord_type gcj02.
        var url = new StringBuilder("baidumap://map/direction?")
        .Append("destination=")
        .Append("name:").Append(global::System.Uri.EscapeDataString(title ?? string.Empty)).Append('|')
        .Append("latlng:").Append(lat).Append(',').Append(lng)
        .Append("&coord_type=").Append("gcj02")
        .Append("&src=").Append(AndroidApp.Context.PackageName);
        intent.SetData(global::Android.Net.Uri.Parse(url.ToString()));

        intent.SetPackage(BaiduNaviPackageName);
        return intent;
    }

    /// <summary>
    /// Builds a navigation URI from the coordinates alone, q=lat,lng. The title parameter does not
    /// go into the URI.
    /// </summary>
    private global::Android.Content.Intent CreateGoogleNaviIntent(string title, double lat, double lng)
    {
        var intent = new global::Android.Content.Intent();
        intent.SetAction(global::Android.Content.Intent.ActionView);
        var url = new StringBuilder("google.navigation:")
        .Append("q=").Append(lat).Append(',').Append(lng);
        intent.SetData(global::Android.Net.Uri.Parse(url.ToString()));
        intent.SetPackage(GoogleNaviPackageName);
        return intent;
    }
}
