/*
 * Boots the whole app through MauiProgram, App and its window against a ShopServerHost on a free
 * loopback port. The API url and the app-data folder are set through environment variables before
 * the app is built. The test then accepts the terms popup and checks that the shell's main page
 * shows four tabs with their pages and view models. Exceptions raised through the MauiHost
 * UnhandledException event are collected and must stay empty.
 */
using System.Net;
using System.Net.Sockets;
using LanvoBex.MauiHost;
using LanvoBex.Mobile.Framework.Control.TabView;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.User;
using LanvoBex.ShopServer;
using Mopups.Services;

namespace LanvoBex.ShopApp.Tests.Startup;

/// <summary>
/// Runs serially because the environment variables, the MauiHost event and the popup stack are
/// shared by the whole process.
/// </summary>
[CollectionDefinition(Name, DisableParallelization = true)]
public class StartupCollection
{
    public const string Name = "Startup";
}

/// <summary>
/// Starts the app as the phone does (MauiProgram, App, Window, start event) against the shop
/// server, on a freshly installed app folder.
/// </summary>
[Collection(StartupCollection.Name)]
public class StartupTests
{
    [Fact]
    public async Task First_run_shows_the_terms_then_the_main_page_with_its_four_tabs()
    {
        var port = FreePort();
        await using var server = ShopServerHost.Start($"http://127.0.0.1:{port}");
        Environment.SetEnvironmentVariable(MauiAppBuilderExtensions.ApiUrlSetting, $"http://127.0.0.1:{port}/");
        Environment.SetEnvironmentVariable(MauiHost.MauiHost.AppDataSetting, Directory.CreateTempSubdirectory("lanvobex-startup-").FullName);
        var errors = new List<Exception>();
        MauiHost.MauiHost.UnhandledException += errors.Add;
        MauiHost.MauiHost.Install();
        LanvoBex.Mobile.Framework.Helper.WPlatform.Init(new() { LocationFactory = new LanvoBex.Device.Stub.HostLocationFactory() });

        try
        {
            var window = await MainThread.InvokeOnMainThreadAsync(() =>
            {
                var mauiApp = MauiProgram.CreateMauiApp();
                var platform = new HostApplication(mauiApp);
                var created = (Window)platform.Application.CreateWindow(new ActivationState(new MauiContext(mauiApp.Services)));
                ((IWindow)created).Created();
                return created;
            });

            // The popup shows up asynchronously, so it is polled for rather than read once.
            var terms = await WaitForAsync(() => MopupService.Instance.PopupStack.OfType<TermPopup>().FirstOrDefault());
            Assert.IsType<CheckTermPage>(window.Page);

            // Clicking the button labelled 同意 must record the agreement, close the popup and
            // replace the page with the shell.
            await MainThread.InvokeOnMainThreadAsync(() =>
                terms.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == "同意").SendClicked());

            var shell = Assert.IsType<AppShell>(window.Page);
            var main = Assert.IsType<MainPage>(shell.CurrentPage);
            Assert.True(PreferenceService.Persistent.IsAgreeTerm);
            Assert.DoesNotContain(terms, MopupService.Instance.PopupStack);

            var tabs = main.FindByName<TabView>("MainTabView").TabItems;
            Assert.Equal(new[] { "首页", "类目", "购物车", "我的" }, tabs.Select(t => t.Text));
            Assert.Collection(tabs,
                t => Assert.IsType<HomeViewModel>(Assert.IsType<HomePage>(t.CurrentContent).BindingContext),
                t => Assert.IsType<ProductCategoryViewModel>(Assert.IsType<ProductCategoryPage>(t.CurrentContent).BindingContext),
                t => Assert.IsType<ShoppingCartViewModel>(Assert.IsType<ShoppingCartPage>(t.CurrentContent).BindingContext),
                t => Assert.IsType<MineViewModel>(Assert.IsType<MinePage>(t.CurrentContent).BindingContext));

            // Let the tabs' first loads run against the server before checking nothing failed.
            await Task.Delay(TimeSpan.FromSeconds(1));
            // Only exceptions that reach the MauiHost event count here.
            Assert.Empty(errors);
        }
        finally
        {
            // The event is static, so without removing the handler this list would keep collecting
            // exceptions after the test ends.
            MauiHost.MauiHost.UnhandledException -= errors.Add;
        }
    }

    /// <summary>
    /// Port 0 makes the OS pick an unused loopback port; the listener is stopped so the server can
    /// bind that port.
    /// </summary>
    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// Runs the probe on the main thread up to 100 times, 50 ms apart (about 5 seconds), and
    /// returns the first non-null result.
    /// </summary>
    static async Task<T> WaitForAsync<T>(Func<T> probe) where T : class
    {
        for (var i = 0; i < 100; i++)
        {
            if (await MainThread.InvokeOnMainThreadAsync(probe) is { } value)
                return value;
            await Task.Delay(50);
        }
        throw new TimeoutException("The expected page did not show.");
    }
}
