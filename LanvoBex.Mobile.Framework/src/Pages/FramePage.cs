/*
 * Base page that hides navigation bars, uses the iOS safe area and keeps Shell tab bar visibility
 * in step with ShowShellTabBar, which defaults to false.
 */
using LanvoBex.Mobile.Framework.Extensions;
using LanvoBex.Mobile.Framework.Lifecycle;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;

namespace LanvoBex.Mobile.Framework.Pages;

public class FramePage : LifecyclePage
{
    protected FramePage()
    {
        this.HideNavigationBar();
        Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);
        Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this, true);
        // Applies the default value, since the property-changed callback only runs when the value
        // actually changes.
        ChangeShellTabBar();
    }

    public static readonly BindableProperty ShowShellTabBarProperty = BindableProperty.Create(
        "ShowShellTabBar", typeof(bool), typeof(FramePage), false,
        propertyChanged: (bindable, old, neo) =>
        {
            ((FramePage)bindable).ChangeShellTabBar();
        }
    );

    public bool ShowShellTabBar
    {
        get => (bool)GetValue(ShowShellTabBarProperty);
        set => SetValue(ShowShellTabBarProperty, value);
    }

    private void ChangeShellTabBar()
    {
        // Sets the attached Shell property on this page, so it governs the tab bar while this page
        // is shown.
        Shell.SetTabBarIsVisible(this, ShowShellTabBar);
    }
}
