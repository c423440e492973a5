using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp.Tests.Framework;

/// <summary>
/// RouterHelper navigates the shell to a page by its [ShellRoute] name, or by its type name when it
/// has none, and refuses type chains that are not pages.
/// </summary>
[Collection(FrameworkCollection.Name)]
public class RouterHelperTests
{
    [ShellRoute("router_named")]
    public class NamedPage : ContentPage
    {
    }

    public class UnnamedPage : ContentPage
    {
    }

    [Fact]
    public async Task Pages_are_reached_by_their_shell_route_or_else_their_type_name()
    {
        Routing.RegisterRoute("router_named", typeof(NamedPage));
        Routing.RegisterRoute(nameof(UnnamedPage), typeof(UnnamedPage));
        Shell shell = null;
        _ = new FrameworkHost(mainPage: () => shell = new Shell { Items = { new ShellContent { Route = "home", Content = new ContentPage() } } });

        await MainThread.InvokeOnMainThreadAsync(() => RouterHelper.GotoAsync<NamedPage>());
        Assert.IsType<NamedPage>(shell.CurrentPage);

        await MainThread.InvokeOnMainThreadAsync(() => RouterHelper.GotoAsync<UnnamedPage>());
        Assert.IsType<UnnamedPage>(shell.CurrentPage);
        Assert.EndsWith("/router_named/UnnamedPage", shell.CurrentState.Location.OriginalString);

        await Assert.ThrowsAsync<NotSupportedException>(() => RouterHelper.GotoAsync(null, null, typeof(NamedPage), typeof(string)));
    }
}
