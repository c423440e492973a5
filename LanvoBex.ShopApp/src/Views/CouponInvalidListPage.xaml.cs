/*
 * Hosts a Blazor coupon list in a web view and drives it from the view model. The page waits for a
 * messenger message carrying the component, gives it the default type "used", stops listening for
 * further messages, and then initializes the view model. Each search request from the view model
 * sets the component's type and reloads it. When the page unloads, it detaches its handlers and
 * disposes the view model, the component and the web view.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Blazor;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.ViewModels;
using Microsoft.AspNetCore.Components.WebView;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvoBex.ShopApp.Views;

[ShellRoute("coupon/invalid")]
public partial class CouponInvalidListPage : ContentPage, IHasStatusBarBehavior
{
	/// <summary>
	/// Null until the Blazor page reports itself through the messenger.
	/// </summary>
	private CouponListComponent Component { get; set; }

	public CouponInvalidListViewModel Viewmodel { get; }

	public Color StatusBarColor => Color.FromArgb("#f6f6f8");

	public StatusBarStyle StatusBarStyle => StatusBarStyle.DarkContent;

	public CouponInvalidListPage()
	{
		InitializeComponent();
		// The cast throws if BindingContext is set to another type.
		Viewmodel = (CouponInvalidListViewModel)BindingContext;
		MessengerExtensions.SafeRegister<BlazorPageInitializedMessage<CouponListComponent>>(StrongReferenceMessenger.Default, this, HandleBlazorPageInitialized);
		Unloaded += (_, _) =>
		{
			WebView.BlazorWebViewInitialized -= HandleBlazorWebViewInitialized;
			Viewmodel.SearchRequested -= OnSearchRequested;
			Viewmodel.Dispose();
			// Null-conditional because the page can unload before the component arrives.
			Component?.Dispose();
			ElementExtensions.Dispose(WebView);
		};
		Viewmodel.SearchRequested += OnSearchRequested;
	}

	private void HandleBlazorWebViewInitialized(object sender, BlazorWebViewInitializedEventArgs args)
	{
	}

	private async void OnSearchRequested(object sender, EventArgs<string> args)
	{
		// Searches raised before the component arrives are dropped, not queued.
		if (Component == null)
		{
			return;
		}
		Component.Type = args.Data;
		await Component.ReloadAsync();
	}

	private void HandleBlazorPageInitialized(object recipient, BlazorPageInitializedMessage<CouponListComponent> message)
	{
		Component = message.Page;
		Component.Type = "used";
		// Unregistering means only the first initialization message is handled.
		StrongReferenceMessenger.Default.Unregister<BlazorPageInitializedMessage<CouponListComponent>>(this);
		// Called only after Component is set, so any search this triggers passes the null check.
		Viewmodel.Initialize();
	}
}
