/*
 * Wraps the AMap native location client and reports each fix three ways: to an Rx subject behind
 * ToObservable, to one pending task shared by StartLocationAsync callers, and to the
 * LocationChanged event. Native callbacks arrive through MyLocationListener into Result, which
 * converts the fix before LocationResult fans it out. After Dispose the public members throw
 * ObjectDisposedException and late fixes are dropped.
 */
using System;
using System.Linq;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Com.Amap.Api.Location;
using Com.Amap.Api.Maps.Model;
using LanvoBex.Mobile.Framework.ALocation;
using Microsoft.Maui.Controls;
using LanvoBex.Mobile.Framework.Android.Extension;
using LanvoBex.Mobile.Framework.Services;
using Application = Android.App.Application;
using Thread = System.Threading.Thread;

namespace LanvoBex.Mobile.Framework.Android.ALocation;

public class LocationClient : ILocationClient
{
    private readonly AMapLocationClient _mapLocationClient;

    private LocationOption _option;
    private Subject<AMapLocationInfo> _locationSubject = new Subject<AMapLocationInfo>();

    /// <summary>
    /// Null when nothing awaits a fix; otherwise shared by every StartLocationAsync call made since
    /// the last fix.
    /// </summary>
    private TaskCompletionSource<AMapLocationInfo> _resultSource;

    /// <summary>
    /// Volatile so a Dispose made on one thread is seen by a location callback running on another.
    /// </summary>
    private volatile bool _isDisposed;

    internal LocationClient()
    {
        _mapLocationClient = new AMapLocationClient(Application.Context);
        _mapLocationClient.SetLocationListener(new MyLocationListener(this));
        // Goes through the setter so the default options reach the native client before any start.
        Option = new LocationOption();
    }

    public void Dispose()
    {
        TryDispose();
    }

    private void TryDispose()
    {
        if (!_isDisposed)
        {
            try
            {
                _mapLocationClient.OnDestroy();
                _mapLocationClient.Dispose();
                // Set before the managed cleanup so a racing fix fails CheckDisposed; the finally
                // repeats it so a throwing native call still leaves the client disposed.
                _isDisposed = true;
                if (_locationSubject is { IsDisposed: false })
                {
                    _locationSubject.Dispose();
                }
                _resultSource?.TrySetCanceled();
                ReleaseSource();
                LocationChanged = null;
            }
            catch (Exception)
            {
            }
            finally
            {
                _isDisposed = true;
            }
        }
    }

    private void ReleaseSource()
    {
        _resultSource = null;
    }


    private Subject<AMapLocationInfo> LocationSubject => _locationSubject ??=
        new Subject<AMapLocationInfo>();

    public event EventHandler<AMapLocationInfo> LocationChanged;

    public Task<AMapLocationInfo> StartLocationAsync(CancellationToken cancellationToken = default)
    {
        CheckDisposed();
        // Example: two calls before the first fix get the same task; a fresh source is made only
        // when none is pending or the last one was cancelled.
        if (_resultSource is null or { Task.IsCanceled: true })
        {
            _resultSource = new TaskCompletionSource<AMapLocationInfo>();
        }

        var source = _resultSource;
        // Cancelling this token cancels the shared task for every caller holding it. An already
        // cancelled token runs the callback at once, before StartLocation is reached.
        cancellationToken.Register(() =>
        {
            if (source is not { Task: { IsCompleted: false, IsCanceled: false } } ||
                source.Task.IsFaulted)
            {
                return;
            }

            source.TrySetCanceled();
            if (ReferenceEquals(_resultSource, source))
            {
                ReleaseSource();
            }
        });
        StartLocation();

        return source.Task;
    }

    public IObservable<AMapLocationInfo> ToObservable()
    {
        CheckDisposed();
        // Cold sequence: each subscription starts the native client, then SelectMany switches to
        // the shared subject, so a subscriber sees only fixes pushed after that point.
        return Observable.Create<bool>((observer, token) =>
        {
            if (!token.IsCancellationRequested)
            {
                StartLocation();
                observer.OnNext(true);
                observer.OnCompleted();
            }

            return Task.CompletedTask;
        }).SelectMany(start => LocationSubject.AsObservable());
    }

    public void StartLocation()
    {
        CheckDisposed();
        _mapLocationClient.StartLocation();
    }


    public void Stop()
    {
        CheckDisposed();
        _resultSource?.TrySetCanceled();
        ReleaseSource();
        _mapLocationClient.StopLocation();
    }

    public LocationOption Option
    {
        get => _option;
        set
        {
            _option = value;
            // The native option is built from the value at assignment, so later edits to the same
            // object reach the native client only when it is assigned again.
            _mapLocationClient.SetLocationOption(value.ToNative());
        }
    }

    private void CheckDisposed()
    {
        if (_isDisposed)
        {
            throw new ObjectDisposedException(nameof(LocationClient));
        }
    }

    /// <summary>
    /// Async void: a fix that arrives after disposal is dropped, and other exceptions here are not
    /// seen by the caller.
    /// </summary>
    internal async void Result(AMapLocation location)
    {
        AMapLocationInfo info = new AMapLocationInfo();
        await info.ApplyFromNativeLocationAsync(location, false);
        try
        {
            LocationResult(info);
        }
        catch (ObjectDisposedException)
        {
        }
    }

    private void LocationResult(AMapLocationInfo locationInfo)
    {
        CheckDisposed();
        if (_locationSubject is { IsDisposed: false })
        {
            _locationSubject.OnNext(locationInfo);
        }

        if (_resultSource is not null && !_resultSource.Task.IsCanceled)
        {
            #pragma warning disable CA1806 // 不检查方法结果就丢弃
            // Continuations of the awaiting callers may run inline here, before the
            // LocationChanged handlers.
            _resultSource.TrySetResult(locationInfo);
            #pragma warning restore CA1806
            // Cleared so the next StartLocationAsync waits for a fresh fix instead of getting this
            // one.
            ReleaseSource();
        }

        LocationChanged?.Invoke(this, locationInfo);
    }
}
