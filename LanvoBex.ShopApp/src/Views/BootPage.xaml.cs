/*
 * Boot page that starts location tracking as soon as it is built and sends register and login
 * button taps to their shell routes.
 */
using Microsoft.Maui.Controls;
using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using System.Timers;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Framework.Security;

namespace LanvoBex.ShopApp.Views;

[ShellRoute(nameof(ShellRoutes.boot))]
public partial class BootPage : ContentPage
{
    public BootPage()
    {
        InitializeComponent();

        //注意，这里是一定要出现的，因为在boot页面导航之后，就没有办法申请GPS权限了，如果用户之前的版本中没有申请GPS权限，就会导致后续的定位服务无法工作。
        new Mobile.Framework.ALocation.LocationClient().StartLocationAsync();

    }

    private async void HandleRegisterButtonClicked(object sender, EventArgs args)
    {
        await RouterHelper.GotoAsync(ShellRoutes.register);
    }

    private async void HandleLoginButtonClicked(object sender, EventArgs args)
    {
        // A failed login navigation is reported through Track instead of escaping this async void
        // handler.
        try
        {
            await RouterHelper.GotoAsync(ShellRoutes.login);
        }
        catch (Exception ex)
        {
            ex.Track();
        }
    }
}
