/*
 * Builds a fresh native AMap client option from the framework's LocationOption on each call. The
 * HTTP timeout and the fallback update interval are both fixed at ten seconds, address lookup
 * follows the option, and the location cache is always enabled. A once-only option sets both
 * single-fix flags; otherwise continuous updates use the option's interval.
 */
using System;
using Com.Amap.Api.Location;
using LanvoBex.Mobile.Framework.ALocation;

namespace LanvoBex.Mobile.Framework.Android.Extension;

public static class LocationOptionExtension
{
    private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(10d);

    private static readonly TimeSpan DefaultInterval = TimeSpan.FromSeconds(10);


    public static AMapLocationClientOption ToNative(this LocationOption option)
    {
        AMapLocationClientOption nativeOption = new AMapLocationClientOption();
        // Milliseconds: the 10 s timeout becomes 10000.
        nativeOption.SetHttpTimeOut((long)DefaultTimeout.TotalMilliseconds);
        nativeOption.SetNeedAddress(option.IsNeedAddress);
        nativeOption.SetLocationMode(ConvertMode(option.Mode));
        nativeOption.SetLocationCacheEnable(true);

        if (option.IsLocationOnce)
        {
            nativeOption.SetOnceLocation(true);

            // 设置是否等待设备wifi刷新，如果设置为true,会自动变为单次定位，持续定位时不要使用
            nativeOption.SetOnceLocationLatest(true);
        }
        else
        {
            nativeOption.SetOnceLocation(false);
            // Example: a null Interval gives 10000 ms, while an interval of 2.5 s gives 2500.
            nativeOption.SetInterval((long)(option.Interval ?? DefaultInterval).TotalMilliseconds);
        }

        return nativeOption;
    }


    private static AMapLocationClientOption.AMapLocationPurpose ConvertPurpose(this LocationPurpose purpose) =>
        purpose switch
        {
            LocationPurpose.SignIn => AMapLocationClientOption.AMapLocationPurpose.SignIn,
            LocationPurpose.Sport => AMapLocationClientOption.AMapLocationPurpose.Sport,
            LocationPurpose.Transport => AMapLocationClientOption.AMapLocationPurpose.Transport,
            _ => AMapLocationClientOption.AMapLocationPurpose.SignIn
        };


    private static AMapLocationClientOption.AMapLocationMode ConvertMode(this LocationMode mode)
    {
        // Normal maps to DeviceSensors, and any value not listed falls back to high accuracy.
        return mode switch
        {
            LocationMode.LowPower => AMapLocationClientOption.AMapLocationMode.BatterySaving,
            LocationMode.Normal => AMapLocationClientOption.AMapLocationMode.DeviceSensors,
            LocationMode.HighAccuracy => AMapLocationClientOption.AMapLocationMode.HightAccuracy,
            _ => AMapLocationClientOption.AMapLocationMode.HightAccuracy
        };
    }
}
