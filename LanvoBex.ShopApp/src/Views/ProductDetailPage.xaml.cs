/*
 * Shows a product's details: navigation supplies the product id, and a bridge message exchanges it
 * for the view model, which is disposed when the page unloads.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Lifecycle;
using LanvoBex.ShopApp.ViewModels.Sales;
using LanvoBex.ShopApp.Views.Base;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Messages;

namespace LanvoBex.ShopApp.Views;

[ShellRoute()]
[QueryProperty(nameof(ProductId), ParamProductId)]
public partial class ProductDetailPage : BasePage
{
    /// <summary>
    /// 参数：产品Id
    /// </summary>
    public const string ParamProductId = nameof(ParamProductId);

    /// <summary>
    /// 产品Id
    /// </summary>
    public long ProductId { get; set; }

    ProductDetailViewModel _viewModel;

    /// <summary>
    /// ctor
    /// </summary>
    public ProductDetailPage()
	{
		InitializeComponent();

        // Each bridge message gets this page's id written into it and gives back its view model,
        // so ProductId must be set by navigation first.
        StrongReferenceMessenger.Default.LifecycleRegister<ProductDetailBridgeMessage>(this, this, (o, message) =>
        {
            message.ProductDetailId = ProductId;
            _viewModel = message.ViewModel;
        });

        this.Unloaded += OnUnloaded;
    }

    private void OnUnloaded(object? sender, EventArgs e)
    {
        // The view model stays null if no bridge message arrived before unloading.
        _viewModel?.Dispose();
    }
}
