using LanvoBex.Mobile.Framework.ALocation;
using LanvoBex.Mobile.Framework.Services;
using System.Reactive.Linq;

namespace LanvoBex.ShopApp.Tests.Framework;

/// <summary>
/// LocationClient keeps the last good fix (in memory and in Preferences) and answers it when the
/// platform's lookup fails, as long as the option allows the cache.
/// </summary>
[Collection(FrameworkCollection.Name)]
public class LocationClientTests
{
    static AMapLocationInfo Fix(double lat, double lng, LocationErrorCode code = LocationErrorCode.Success) =>
        new() { ErrorCode = code, Latitude = lat, Longitude = lng, Province = "广东省", City = "深圳市" };

    [Fact]
    public async Task A_failed_lookup_answers_the_last_good_fix_unless_the_cache_is_off()
    {
        var host = new FrameworkHost();
        var client = new LocationClient();

        host.Queue(Fix(22.54, 113.93));
        Assert.Equal(22.54, (await client.StartLocationAsync()).Latitude);

        host.Queue(Fix(0, 0, LocationErrorCode.NetworkError));
        var fallback = await client.StartLocationAsync();
        Assert.Equal((LocationErrorCode.Success, 22.54, 113.93), (fallback.ErrorCode, fallback.Latitude, fallback.Longitude));

        // The stream is stricter: a "successful" fix at 0,0 is no fix and the cached one is used.
        host.Queue(Fix(0, 0));
        Assert.Equal(22.54, (await client.ToObservable().FirstAsync()).Latitude);

        client.Option = new LocationOption { UseCache = false };
        host.Queue(Fix(0, 0, LocationErrorCode.NetworkError));
        Assert.Equal(LocationErrorCode.NetworkError, (await client.StartLocationAsync()).ErrorCode);
    }
}
