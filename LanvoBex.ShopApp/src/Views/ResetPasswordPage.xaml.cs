/*
 * Password-reset page that takes its view model from the binding context set in XAML, asks for a
 * white status bar with dark content, and reloads the captcha each time it appears.
 */
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.ViewModels;

namespace LanvoBex.ShopApp.Views;

[ShellRoute("password/reset")]
public partial class ResetPasswordPage : ContentPage, IHasStatusBarBehavior
{
    private readonly ResetPasswordViewModel _viewmodel;

    public ResetPasswordPage()
    {
        InitializeComponent();

        // This must follow InitializeComponent, which sets the binding context; a context of
        // another type makes this cast throw.
        _viewmodel = (ResetPasswordViewModel)BindingContext;
    }
    public Color StatusBarColor => Color.FromArgb("#ffffff");
    public StatusBarStyle StatusBarStyle => StatusBarStyle.DarkContent;

    // 获取焦点
    protected override void OnAppearing()
    {
        base.OnAppearing();

        // 重新加载验证码
        _viewmodel.RefreshCaptchaCommand.Execute(null);
    }
}
