/*
 * Sets up app-wide behaviour: a light theme, certificate checks for ServicePointManager requests,
 * disposal of popped popups and modal pages, and status bar styling for each page after Shell
 * navigation. The constructor starts InitUI, which awaits the Shell's UI setup before it hooks
 * navigation. On start, the local web API host is started and the stored session is checked. A
 * token that stays valid for more than twelve hours is kept; otherwise the app logs out or
 * refreshes the token. Status bar values are worked out once per page type and kept in a
 * concurrent dictionary.
 */
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;
using Microsoft.AspNetCore.Components.WebView.Maui;
using Microsoft.Maui.Layouts;
using Mopups.Events;
using Mopups.Services;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using CommunityToolkit.Maui.Alerts;

namespace LanvoBex.ShopApp;

public partial class App : Application
{
    /// <summary>
    /// Keyed by page type, so every later instance of a type reuses the colour and style found for
    /// the first instance, even if its own values differ.
    /// </summary>
    readonly ConcurrentDictionary<Type, Tuple<Color, StatusBarStyle>> _statusBarStyles = new ConcurrentDictionary<Type, Tuple<Color, StatusBarStyle>>();

    public App()
    {
        UserAppTheme = AppTheme.Light;


        // Accepts a server certificate only when the platform reports no SSL policy errors; the
        // handler is added to the static, process-wide callback.
        System.Net.ServicePointManager.ServerCertificateValidationCallback +=
              (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

        InitializeComponent();
        RainbowBox.Init(this);

        
        // Popups and modal pages that implement IDisposable are disposed as soon as they are
        // removed, so pages need not release their own resources on close.
        MopupService.Instance.Popped += (sender, args) =>
        {

            if (args.Page is IDisposable disposable)
                disposable.Dispose();
        };

        Application.Current.ModalPopped += (sender, args) =>
        {
            if (args.Modal is IDisposable disposable)
                disposable.Dispose();
        };
        InitUI();
    }

    async void InitUI()
    {
        // Awaited first because the cast below needs MainPage to already be the Shell; the
        // navigation handler is attached only after this finishes.
        await AppShell.InitAppUIAsync();

        ((Shell)MainPage).Navigated += HandleShellNavigated;

        FixBlazorHost();

    }

	void FixBlazorHost()
	{

	}

    protected override Window CreateWindow(IActivationState activationState)
    {
        var window = base.CreateWindow(activationState);

        window.Activated += (_, args) =>
        {
        };

        return window;
    }

    protected override async void OnStart()
    {
        base.OnStart();

        ServiceLocator.GetService<WebapiHostService>().Start();

        // Example: a token that expires in 20 hours returns here, while one that expires in 6
        // hours goes on to the checks below.
        if (TokenHelper.GetExpiration(PreferenceService.AccessToken) > DateTime.UtcNow.AddHours(12))
            return;

        if (string.IsNullOrWhiteSpace(PreferenceService.RefreshToken))
        {
            PreferenceService.RemoveToken();
            PreferenceService.Logout();
            return;
        }

        // A login made 23 or more hours ago is not refreshed: the token is dropped, a toast says
        // the login has expired, and the user is logged out.
        if (PreferenceService.LastLoginTime.AddHours(23) <= DateTime.Now)
        {
            PreferenceService.RemoveToken();
            await Toast.Make("您的登录信息已失效").Show();
            PreferenceService.Logout();
            return;
        }

        try
        {
            // Any failure of the refresh call, whether network or server, logs the user out
            // instead of showing an error.
            PreferenceService.SetToken(await ServiceLocator.GetService<IAccountService>().RefreshTokenAsync(PreferenceService.RefreshToken), AuthenticationChangedType.Refresh);
        }
        catch
        {
            PreferenceService.Logout();
        }
    }

    protected override async void OnResume()
    {
        base.OnResume();
        StrongReferenceMessenger.Default.Send<AppResumedMessage>();

    }

    async void HandleShellNavigated(object? sender, ShellNavigatedEventArgs args)
    {

        var currentPage = ((Shell)sender).CurrentPage;

        var pageType = currentPage.GetType();

        // Order of precedence: the page's own IHasStatusBarBehavior values, then a
        // StatusBarBehaviorAttribute on its type, then the page background with dark content.
        var (color, style) = _statusBarStyles.GetOrAdd(pageType, t =>
        {
            if (currentPage is IHasStatusBarBehavior hasStatusBar)
                return Tuple.Create(hasStatusBar.StatusBarColor, hasStatusBar.StatusBarStyle);

            var attribute = pageType.GetCustomAttribute<StatusBarBehaviorAttribute>();
            if (attribute is null)
                return Tuple.Create(currentPage.BackgroundColor, StatusBarStyle.DarkContent);

            return Tuple.Create(attribute.StatusBarColor, attribute.StatusBarStyle);
        });

        // Any existing StatusBarBehavior is removed first, so the page never holds two behaviours
        // that compete.
        var behavior = currentPage.Behaviors.OfType<StatusBarBehavior>().FirstOrDefault();
        if (behavior is not null)
            currentPage.Behaviors.Remove(behavior);

        currentPage.Behaviors.Add(new StatusBarBehavior { StatusBarColor = color, StatusBarStyle = style });
    }
}
