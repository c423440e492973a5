/*
 * Shows a product list as a Shell page whose title, search and filter visibility, keyword, barcode
 * and coupon id come from navigation query values. Keyword, barcode and coupon id are passed on to
 * the view model. That view model is taken from the XAML binding context and initialized once the
 * page has loaded. The page waits for the first Blazor list that reports ready, makes the view
 * model that list's owner and runs the search command.
 */
using System.Collections.Generic;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Blazor;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.ViewModels;

namespace LanvoBex.ShopApp.Views;

[ShellRoute(nameof(ProductList))]
public partial class ProductListPage : ContentPage, IQueryAttributable, IHasStatusBarBehavior
{
    /// <summary>
    /// Both bar flags default to true (shown) and bind two-way.
    /// </summary>
    public static readonly BindableProperty ShowSearchProperty = BindableProperty.Create("ShowSearch", typeof(bool), typeof(ProductListPage), true, BindingMode.TwoWay, null, null, null, null);
    public static readonly BindableProperty ShowFilterProperty = BindableProperty.Create("ShowFilter", typeof(bool), typeof(ProductListPage), true, BindingMode.TwoWay, null, null, null, null);

    public ProductListPage()
	{
		InitializeComponent();

        // InitializeComponent must run first so the binding context exists; the direct cast throws
        // if it holds another type.
        Viewmodel = (ProductListViewModel)BindingContext;

        Loaded += (sender, args) =>
        {
            Viewmodel.Initialize();
        };

        // The strong-reference messenger keeps this page alive until the handler unregisters it.
        StrongReferenceMessenger.Default.Register<BlazorPageInitializedMessage<ProductList>>(this, OnBlazorPageInitialized);
	}

    public Color StatusBarColor => Color.FromArgb("#ffffff");

    public StatusBarStyle StatusBarStyle => StatusBarStyle.DarkContent;

    public bool ShowSearch { get => (bool)GetValue(ShowSearchProperty); set => SetValue(ShowSearchProperty, value); }
    public bool ShowFilter { get => (bool)GetValue(ShowFilterProperty); set => SetValue(ShowFilterProperty, value); }
    public ProductListViewModel Viewmodel { get; }

    private void OnBlazorPageInitialized(object recipient, BlazorPageInitializedMessage<ProductList> message)
    {
        // The first list that reports ready is this page's.
        StrongReferenceMessenger.Default.Unregister<BlazorPageInitializedMessage<ProductList>>(this);
        message.Page.Owner = Viewmodel;
        Viewmodel.SearchCommand.Execute(null);
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("title", out object title))
        {
            // The as cast gives null for any non-string value, which clears the title.
            Title = title as string;
        }

        if (query.TryGetValue("search", out object show_search))
        {
            // Only false, "false" and int 0 hide the bar; anything else shows it, so the string
            // "0" or 2 gives true.
            ShowSearch = show_search switch
            {
                true => true,
                false => false,
                "true" => true,
                "false" => false,
                1 => true,
                0 => false,
                null => true,
                _ => true
            };
        }

        if (query.TryGetValue("filter", out object show_filter))
        {
            ShowFilter = show_filter switch
            {
                true => true,
                false => false,
                "true" => true,
                "false" => false,
                1 => true,
                0 => false,
                null => true,
                _ => true
            };
        }

        if (query.TryGetValue("keyword", out object keyword))
        {
            // A non-string value sets the keyword to null.
            Viewmodel.Keyword = keyword as string;
        }

        // 扫一扫条码查询
        if (query.TryGetValue("barcode", out object barcode))
        {
            Viewmodel.Barcode = barcode as string;
        }

        if (query.TryGetValue("couponId", out object couponId))
        {
            // An int is widened to long; "42" gives 42, while "abc" or a double gives 0.
            Viewmodel.CouponId = couponId switch
            {
                long id => id,
                int id => id,
                string s => long.TryParse(s, out long id) ? id : 0,
                _ => 0
            };
        }
    }
}
