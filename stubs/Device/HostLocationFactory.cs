// Stand-in for the phone's location service (the AMap location SDK, a device part that is Android-only):
// this machine has no position fix to give, so every lookup ends with "no native location".
using System.Reactive.Linq;
using System.Reactive.Subjects;
using LanvoBex.Mobile.Framework.ALocation;
using LanvoBex.Mobile.Framework.Services;

namespace LanvoBex.Device.Stub;

public class HostLocationFactory : ILocationFactory
{
    public ILocationClient CreateLocationClient() => new HostLocationClient();
}

public class HostLocationClient : ILocationClient
{
    private readonly Subject<AMapLocationInfo> _locations = new();

    public event EventHandler<AMapLocationInfo> LocationChanged;

    public LocationOption Option { get; set; } = new LocationOption();

    public Task<AMapLocationInfo> StartLocationAsync(CancellationToken cancellationToken = default)
    {
        cancellationToken.ThrowIfCancellationRequested();
        return Task.FromResult(Locate());
    }

    public IObservable<AMapLocationInfo> ToObservable() => Observable.Create<AMapLocationInfo>(observer =>
    {
        var subscription = _locations.Subscribe(observer);
        StartLocation();
        return subscription;
    });

    public void StartLocation() => Locate();

    public void Stop()
    {
    }

    public void Dispose() => _locations.Dispose();

    private AMapLocationInfo Locate()
    {
        var info = new AMapLocationInfo { ErrorCode = LocationErrorCode.NativeLocationNull, Error = "no location service on this device" };
        LocationChanged?.Invoke(this, info);
        _locations.OnNext(info);
        return info;
    }
}
