/*
 * Shows a popup of primary product categories and hands each user choice back to its owner through
 * callbacks instead of acting on it. The XAML binds to the popup's own PrimaryCategories and
 * ItemWidth, and category taps or button clicks pass a long id to the constructor's callback.
 * Search and scan requests go to callbacks the owner can set after construction.
 */
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.ViewModels;
using Mopups.Services;
using ZXing.Net.Maui;

namespace LanvoBex.ShopApp.Views;

/// <summary>
/// 商品分类->一级分类弹窗
/// </summary>
public partial class ProductCategoryPopup
{
    public static readonly BindableProperty ItemWidthProperty = BindableProperty.Create(
        nameof(ItemWidth),
        typeof(double),
        typeof(ProductCategoryPopup)
        );

    public double ItemWidth
    {
        get => (double)GetValue(ItemWidthProperty);
        set => SetValue(ItemWidthProperty, value);
    }

    private void HandleCloseButtonClicked(object sender, TappedEventArgs e)
    {
        NavigationHelper.PopPopup();
    }

    public ObservableRangeCollection<ProductCategoryItemModel> PrimaryCategories { get; } = new ObservableRangeCollection<ProductCategoryItemModel>();

    private Action<long> ChangedCallback { get; }

    internal Action SearchRequestCallback { get; set; }
    internal Action ScanRequestCallback { get; set; }


    public ProductCategoryPopup(Action<long> callback)
    {
        InitializeComponent();
        // Bindings resolve against this popup's own properties.
        BindingContext = this;
        ChangedCallback = callback;
    }

    private void HandleCategoryTapped(object sender, TappedEventArgs e)
    {
        // The tap parameter must be a boxed long, or the unboxing cast throws.
        ChangedCallback?.Invoke((long)e.Parameter);
    }

    private void HandleCategoryClicked(object sender, EventArgs e)
    {
        // The sender must be a Button whose CommandParameter is a boxed long.
        ChangedCallback?.Invoke((long)(sender as Button).CommandParameter);
    }

    private void HandleScanButtonClicked(object sender, EventArgs args)
    {
        ScanRequestCallback?.Invoke();
    }

    private void HandleSearchTapped(object sender, TappedEventArgs args)
    {
        SearchRequestCallback?.Invoke();
    }

    private void HandleSearchClicked(object sender, EventArgs e)
    {
        SearchRequestCallback?.Invoke();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // Splits the width, less 24, into four item columns: a width of 400.7 truncates to 400,
        // giving (400 - 24) / 4 = 94.
        ItemWidth = ((int)Width - 24d) / 4;
    }

}
