/*
 * Hosts a Blazor product list inside a web view on a shell page. The route's id goes to the view
 * model, which is initialized when the page loads. When the Blazor component announces itself
 * through the messenger, the page links it to the view model, marks the view ready and starts a
 * search. On unload it disposes the component and tears down the web view.
 */
namespace LanvoBex.ShopApp.Views;

using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.ViewModels;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using Microsoft.AspNetCore.Components.WebView;
using Blazor = LanvoBex.ShopApp.Blazor;

[ShellRoute("coupon/product")]
[StatusBarBehavior("#ffffff", StatusBarStyle.DarkContent)]
public partial class CouponProductPage : ContentPage, IQueryAttributable
{
    private readonly CouponProductViewModel _viewmodel;

    public CouponProductPage()
    {
        InitializeComponent();

        // Read after InitializeComponent so the binding context set in XAML is in place.
        _viewmodel = (CouponProductViewModel)this.BindingContext;

        this.Loaded += (_, _) =>
        {
            _viewmodel.Initialize();
        };

        this.Unloaded += (_, _) =>
        {
            // Null when the Blazor message never arrived.
            this.BlazorPage?.Dispose();
            this.WebView.Handler?.DisconnectHandler();
            this.WebView.RootComponents.Clear();
        };

        StrongReferenceMessenger.Default.Register<BlazorPageInitializedMessage<Blazor.ProductList>>(this, OnBlazorPageInitialized);
    }

    private Blazor.ProductList BlazorPage { get; set; }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // A missing id gives 0, and "42" gives 42.
        _viewmodel.CouponId = query.TryGetValue("id", out object id) ? long.Parse(id as string) : 0;
    }

    void HandleBlazorWebViewInitialized(object sender, BlazorWebViewInitializedEventArgs args)
    {
    }

    private void OnBlazorPageInitialized(object recipient, BlazorPageInitializedMessage<Blazor.ProductList> message)
    {
        // Unregistering first means only the first message is handled, and the strong messenger
        // then stops holding this page.
        StrongReferenceMessenger.Default.Unregister<BlazorPageInitializedMessage<Blazor.ProductList>>(this);

        this.BlazorPage = message.Page;
        this.BlazorPage.Owner = _viewmodel;
        _viewmodel.IsViewPrepared = true;

        _viewmodel.SearchCommand.Execute(null);
    }
}
