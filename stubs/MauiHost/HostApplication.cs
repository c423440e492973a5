// Stand-in: the platform's application object (MauiApplication on Android). It holds the built
// app's services, makes itself IPlatformApplication.Current, then resolves the app, as the phone
// does when the process starts.
using Microsoft.Extensions.DependencyInjection;

namespace LanvoBex.MauiHost;

public sealed class HostApplication : IPlatformApplication
{
    public HostApplication(MauiApp mauiApp)
    {
        Services = mauiApp.Services;
        IPlatformApplication.Current = this;
        Application = Services.GetRequiredService<IApplication>();
    }

    public IServiceProvider Services { get; }

    public IApplication Application { get; }
}
