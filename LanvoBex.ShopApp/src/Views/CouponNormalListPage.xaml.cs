/*
 * Hosts a Blazor coupon list inside a MAUI page and keeps it in sync with its view model through
 * messages and events. The page waits for the Blazor component to announce itself, keeps it, marks
 * it as the "normal" list and only then initializes the view model. Searches from the view model
 * set the component's coupon type and reload it. A received coupon only sets a flag, and the
 * reload happens the next time the page appears. Unloading unregisters every message, detaches the
 * handlers and disposes the view model, component and web view.
 */
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Blazor;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.ViewModels;
using Microsoft.AspNetCore.Components.WebView;

namespace LanvoBex.ShopApp.Views;

[ShellRoute("coupon/my")]
public partial class CouponNormalListPage : ContentPage, IHasStatusBarBehavior
{
    private CouponListComponent? Component { get; set; }
    private bool HasNewCoupon { get; set; } = false;

    public CouponNormalListPage()
    {
        InitializeComponent();

        // Strong references keep this page registered until the Unloaded handler calls
        // UnregisterAll, so that cleanup is what releases the page from the messenger.
        StrongReferenceMessenger.Default.SafeRegister<BlazorPageInitializedMessage<CouponListComponent>>(this, HandleBlazorPageInitialized);
        StrongReferenceMessenger.Default.SafeRegister<CouponReceivedMessage>(this, HandleCouponReceivedMessage);

        Unloaded += (_, _) =>
        {
            StrongReferenceMessenger.Default.UnregisterAll(this);

            WebView.BlazorWebViewInitialized -= HandleBlazorWebViewInitialized;
            Viewmodel.SearchRequested -= OnSearchRequested;
            Viewmodel.Dispose();
            Component?.Dispose();
            WebView.Dispose();
        };

        // Viewmodel casts BindingContext, so the context must already be a
        // CouponNormalListViewModel here; a null or different context throws.
        Viewmodel.SearchRequested += OnSearchRequested;
    }

    void HandleBlazorWebViewInitialized(object? sender, BlazorWebViewInitializedEventArgs args)
    {
        // nop
    }

    private async void OnSearchRequested(object? sender, EventArgs<LanvoBex.ShopApp.Common.CouponType> args)
    {
        // A search that arrives before the Blazor component has reported itself is dropped.
        if (Component is null)
        {
            return;
        }

        Component.CouponType = args.Data;
        await Component.ReloadAsync();
    }

    public Color StatusBarColor => Color.FromArgb("#f6f6f8");

    public StatusBarStyle StatusBarStyle => StatusBarStyle.DarkContent;

    public CouponNormalListViewModel Viewmodel => (CouponNormalListViewModel)BindingContext;

    // MESSAGES

    private void HandleBlazorPageInitialized(object recipient, BlazorPageInitializedMessage<CouponListComponent> message)
    {
        Component = message.Page;
        Component.Type = "normal";
        // Unregistering after the first message stops later announcements from replacing the
        // component or running Initialize again.
        StrongReferenceMessenger.Default.Unregister<BlazorPageInitializedMessage<CouponListComponent>>(this);
        Viewmodel.Initialize();
    }

    private void HandleCouponReceivedMessage(object recipient, CouponReceivedMessage message)
    {
        HasNewCoupon = true;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();

        // The flag stays set while the component is null, so the reload waits for an appearance
        // after the component exists.
        if (HasNewCoupon && Component is not null)
        {
            // The flag is cleared before the awaits, so an appearance during the reload does not
            // start a second one.
            HasNewCoupon = false;
            await Component.ReloadAsync();
            await Viewmodel.GetCountAsync();
        }
    }
}
