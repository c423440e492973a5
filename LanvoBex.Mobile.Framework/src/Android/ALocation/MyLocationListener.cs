/*
 * Receives AMap native fix callbacks and forwards them to a LocationClient held only by weak
 * reference, so fixes are dropped once that client has been collected.
 */
using Com.Amap.Api.Location;
using Java.Lang;
using System;

namespace LanvoBex.Mobile.Framework.Android.ALocation;

public class MyLocationListener : Java.Lang.Object, IAMapLocationListener
{
    private readonly WeakReference<LocationClient> _locationClientRef;

    public MyLocationListener(LocationClient client)
    {
        _locationClientRef = new WeakReference<LocationClient>(client);
    }

    public void OnLocationChanged(AMapLocation location)
    {
        if (_locationClientRef.TryGetTarget(out var locationClient))
        {
            locationClient.Result(location);
        }
    }
}
