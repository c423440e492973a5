using LanvoBex.MauiHost;
using LanvoBex.Mobile.Framework.ALocation;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Framework.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

namespace LanvoBex.ShopApp.Tests.Framework;

/// <summary>
/// These tests set process-wide state (the platform application, WPlatform, the popup stack), so
/// they run alone.
/// </summary>
[CollectionDefinition(Name, DisableParallelization = true)]
public class FrameworkCollection
{
    public const string Name = "Framework";
}

/// <summary>
/// The phone's part for the framework tests: the MauiHost platform services, an application with
/// one window (as the platform creates it) whose services are the given ones, and a location
/// provider that answers the queued fixes.
/// </summary>
sealed class FrameworkHost : IPlatformApplication, ILocationFactory, ILocationClient
{
    readonly Queue<AMapLocationInfo> _fixes = new();

    public FrameworkHost(Action<IServiceCollection> services = null, Func<Page> mainPage = null)
    {
        MauiHost.MauiHost.Install();
        var collection = new ServiceCollection();
        services?.Invoke(collection);
        Services = collection.BuildServiceProvider();
        IPlatformApplication.Current = this;
        WPlatform.Init(new WPlatform.Configraution { LocationFactory = this });
        Application = MainThread.InvokeOnMainThreadAsync(() =>
        {
            var app = new Application { MainPage = mainPage?.Invoke() ?? new ContentPage() };
            ((IApplication)app).CreateWindow(new ActivationState(new MauiContext(Services)));
            return app;
        }).GetAwaiter().GetResult();
    }

    public IServiceProvider Services { get; }

    public IApplication Application { get; }

    public void Queue(AMapLocationInfo fix) => _fixes.Enqueue(fix);

    ILocationClient ILocationFactory.CreateLocationClient() => this;

    public event EventHandler<AMapLocationInfo> LocationChanged;

    public Task<AMapLocationInfo> StartLocationAsync(CancellationToken cancellationToken = default) => Task.FromResult(_fixes.Dequeue());

    public IObservable<AMapLocationInfo> ToObservable() => System.Reactive.Linq.Observable.Return(_fixes.Dequeue());

    public void StartLocation() { }

    public void Stop() { }

    public LocationOption Option { get; set; }

    public void Dispose() { }

    /// <summary>Waits (on the test thread) until the main thread has made the condition true.</summary>
    public static async Task WaitUntil(Func<bool> condition)
    {
        for (var i = 0; i < 200 && !await MainThread.InvokeOnMainThreadAsync(condition); i++)
        {
            await Task.Delay(10);
        }
        Assert.True(await MainThread.InvokeOnMainThreadAsync(condition));
    }
}
