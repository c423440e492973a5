/*
 * Shows an error page reached by the "error" route, with its message and code taken from the
 * "message" and "code" query parameters. It gives a light status bar with dark content and goes
 * back to the root route when the home button is clicked.
 */
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.Mobile.Shared;
using Microsoft.AppCenter.Crashes;
using LanvoBex.Mobile.Framework;
using Microsoft.Extensions.Primitives;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Repository;
using CommunityToolkit.Maui.Core;

namespace LanvoBex.ShopApp.Views;

[ShellRoute("error")]
[QueryProperty(nameof(Message), "message")]
[QueryProperty(nameof(Code), "code")]
public partial class ErrorPage : ContentPage, IHasStatusBarBehavior
{
    /// <summary>
    /// Bindable, so the page's bindings update whenever Shell sets the value from the query.
    /// </summary>
    public static readonly BindableProperty MessageProperty =
        BindableProperty.Create(nameof(Message), typeof(string), typeof(ErrorPage));

    public static readonly BindableProperty CodeProperty =
        BindableProperty.Create(nameof(Code), typeof(string), typeof(ErrorPage));

    public ErrorPage()
    {
        InitializeComponent();
    }

    public Color StatusBarColor => Color.FromArgb("#f6f6f8");
    public StatusBarStyle StatusBarStyle => StatusBarStyle.DarkContent;

    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    public string Code
    {
        get => (string)GetValue(CodeProperty);
        set => SetValue(CodeProperty, value);
    }

    private async void HandleHomeButtonClicked(object sender, EventArgs e)
    {
        // In Shell routing, the "//" prefix makes "root" an absolute route.
        await RouterHelper.GotoAsync("//root");
    }
}
