// Stand-in: the platform's application object (MauiApplication on Android). It holds the built
// app's services, makes itself IPlatformApplication.Current, then resolves the app, as the phone
// does when the process starts. As the app's handler it ends the process on Application.Quit, as
// the phone closes the app; it has the app's pages answer action sheets (HostActionSheet).
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Handlers;

namespace LanvoBex.MauiHost;

public sealed class HostApplication : IPlatformApplication
{
    public HostApplication(MauiApp mauiApp)
    {
        Services = mauiApp.Services;
        IPlatformApplication.Current = this;
        Application = Services.GetRequiredService<IApplication>();
        Application.Handler = new Handler(this);
        HostActionSheet.Install((Application)Application);
    }

    public IServiceProvider Services { get; }

    public IApplication Application { get; }

    sealed class Handler(HostApplication platform) : ApplicationHandler(null, new CommandMapper<IApplication, ApplicationHandler>(CommandMapper)
    {
        ["Terminate"] = (_, _, _) => Environment.Exit(0),
    })
    {
        protected override object CreatePlatformElement() => platform;
    }
}
