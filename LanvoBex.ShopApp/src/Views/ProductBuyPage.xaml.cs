/*
 * Builds the buy-product popup from raw fields, a unit list, a list-item model or a detail DTO.
 * Every constructor chains to the first one, which fills name, stock and image on the view model.
 * The richer constructors then append units and tags. Data loading starts when the appearing
 * animation begins.
 */
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.ViewModels;
using Microsoft.Maui.Controls.Shapes;
using Mopups.Pages;

namespace LanvoBex.ShopApp.Views;

public partial class ProductBuyPage : PopupPage
{
    private readonly ProductBuyViewModel _viewmodel;

    public ProductBuyPage(long id, string name, string image, decimal stock)
    {
        InitializeComponent();
        // InitializeComponent must run first because the XAML supplies the binding context. The
        // cast throws if that context is not a ProductBuyViewModel.
        _viewmodel = (ProductBuyViewModel)BindingContext;
        _viewmodel.Id = id;
        _viewmodel.Model.Name = name;
        _viewmodel.Model.TotalStock = stock;
        if (!string.IsNullOrWhiteSpace(image))
        {
            _viewmodel.Model.Image = image;
        }
        else
        {
            // Null, empty or whitespace-only images fall back to this image name.
            _viewmodel.Model.Image = "logo_galvaza";
        }
    }

    public ProductBuyPage(long id, string name, string image, decimal stock, List<ProductUnitDataModel> units)
        : this(id, name, image, stock)
    {
        if (units?.Count > 0)
        {
            _viewmodel.Model.Units.AddRange(units);
        }
    }

    public ProductBuyPage(ProductItemDataModel product)
        : this(product.Id, product.Name, product.Image, product.AvailableStock)
    {
        if (product.Units != null)
        {
            // Units with a larger factor come first, and ties are ordered by type.
            var units = product.Units.OrderByDescending(t => t.Factor).ThenBy(t => t.Type);
            _viewmodel.Model.Units.AddRange(units);

            // 标签
            if (product.Tags?.Count > 0)
            {
                _viewmodel.Model.Tags.AddRange(product.Tags);
            }
        }
    }

    public ProductBuyPage(ProductDetailDto product)
        : this(product.Id, product.Product.Name, product.MainImageUrl, product.TotalStock)
    {
        if (product.UnitPrices != null)
        {
            var units = product.UnitPrices.Convert();
            _viewmodel.Model.Units.AddRange(units);

            var promotions = product.UnitPrices
                .Where(t => t.Promotion != null)
                .Select(t => t.Promotion);

            // Each promotion label is added at most once, however many units carry that promotion
            // kind.
            if (promotions.Any(t => t.MiaoshaId > 0))
            {
                _viewmodel.Model.Tags.Add("限时秒杀");
            }

            if (promotions.Any(t => t.SpecialId > 0))
            {
                _viewmodel.Model.Tags.Add("限时特价");
            }

            if (promotions.Any(t => t.GiftPromotionId > 0))
            {
                _viewmodel.Model.Tags.Add("限时满赠");
            }
        }
    }

    private void HandleCloseButtonClicked(object sender, EventArgs e)
    {
        NavigationHelper.PopPopup();
    }

    protected override Task OnAppearingAnimationBeginAsync()
    {
        // The returned task is not awaited, so loading runs alongside the animation.
        _viewmodel.GetAsync();
        return base.OnAppearingAnimationBeginAsync();
    }
}
