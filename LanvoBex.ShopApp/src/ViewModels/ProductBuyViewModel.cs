/*
 * Drives a buy popup for one product. GetAsync loads the product's units, or rebuilds their
 * descriptions if units are already present; it then copies the quantities already in the cart
 * onto them and prices the selection. The increase and decrease commands change unit quantities.
 * Each QuantityChanged event from Model runs pricing through a DelayedTask keyed by product, on
 * the main thread. BuyCommand sends the units with a positive quantity in a ProductAddCartMessage
 * and closes the popup. Id must be set before GetAsync or any command runs.
 */
using System.Collections.Concurrent;
using System.Windows.Input;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp.ViewModels;

public class ProductBuyViewModel : ViewmodelBase
{
    #region IntransientProperty

    public ProductBuyDataModel Model { get; } = new ProductBuyDataModel();

    #endregion

    private readonly IProductService _productService = ServiceLocator.GetService<IProductService>();
    private readonly IShoppingCartService _cartService = ServiceLocator.GetService<IShoppingCartService>();
    private readonly IPromotionService _promotionService = ServiceLocator.GetService<IPromotionService>();
    /// <summary>
    /// Holds one DelayedTask per key, so quantity changes for the same product share one pending
    /// pricing run.
    /// </summary>
    private readonly ConcurrentDictionary<string, DelayedTask> _taskBuckets = new();

    public ProductBuyViewModel()
    {
        // Detached again in Dispose.
        Model.QuantityChanged += OnQuantityChanged;
    }

    internal long Id { get; set; }

    public ICommand IncreaseQuantityCommand => new Command<ProductUnitDataModel>(model =>
    {
        // Adding stops once the amount already chosen, in smallest units, reaches the stock.
        if (Model.TotalStock <= Model.TotalMinUnitQuantity)
        {
            return;
        }

        // The first press on an empty unit jumps to the minimum buy quantity, rounded to even. For
        // example, a minimum of 2.5 gives 2 and 3.6 gives 4; every later press adds one.
        if (model.MinimumBuyQuantity > 0 && model.Quantity == 0)
        {
            model.Quantity = (int)Math.Round(model.MinimumBuyQuantity.Value);
        }
        else
        {
            model.Quantity++;
        }
    });

    public ICommand DecreaseQuantityCommand => new Command<ProductUnitDataModel>(model =>
    {
        // Quantity never goes below zero.
        if (model.Quantity > 0)
        {
            model.Quantity--;
        }
    });

    public ICommand BuyCommand => new Command(() =>
    {
        // Only units with a positive quantity are sent, tagged "product" along with the product
        // Id.
        ProductUnitDataModel[] data = Model.Units.Where(t => t.Quantity > 0).ToArray();

        ProductAddCartMessage message = new ProductAddCartMessage("product", Id, data);

        StrongReferenceMessenger.Default.Send(message);

        NavigationHelper.PopPopup();
    });

    /// <summary>
    /// 商品购买数量发生变化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    private async void OnQuantityChanged(object? sender, EventArgs<ProductUnitDataModel> args)
    {
        // For an existing key, GetOrAdd returns the DelayedTask already stored, so rapid changes
        // reuse it. A new DelayedTask is still built on each call but is dropped when the key
        // exists.
        var task = _taskBuckets.GetOrAdd($"match_promotion_{Id}", new DelayedTask(TimeSpan.FromMilliseconds(100)));

        try
        {
            // Pricing errors are tracked and swallowed so the limit warning below still runs.
            await task.RunAsync(() => MainThread.InvokeOnMainThreadAsync(CalculateAmountAsync));
        }
        catch (Exception e)
        {
            e.Track();
        }

        // Warns when the quantity sits exactly one above the promotional limit. With a limit of 3,
        // the toast shows at 4, whether that is reached going up or coming down from 5, and not at
        // 5.
        if (args.Data.UserLimitCount > decimal.Zero && args.Data.Quantity == args.Data.UserLimitCount.Value + decimal.One)
        {
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                await Toast.Make("商品购买数量超过促销限购量，超出部分将恢复原价。").Show();
            });
        }
    }

    private async Task CalculateAmountAsync()
    {
        // Includes units with zero quantity, keyed by unit Id, so the service sees the whole
        // selection.
        Dictionary<long, int> current = Model.Units.ToDictionary(t => t.Id, t => t.Quantity);

        PromotionMatchResultDto matchResult = await _promotionService.MatchPromotionAsync(Id, current);

        // The total is the service's FinalPrice after promotions and is not summed here.
        Model.TotalAmount = matchResult.FinalPrice;
    }

    internal async Task GetAsync()
    {
        await Proxy.GuardAsync(async () =>
        {
            if (Model.Units.Count == 0)
            {
                var detail = await _productService.GetProductDetailAsync(Id);
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    Model.Name = detail.Product?.Name ?? string.Empty;
                    Model.Image = detail.Photos?.FirstOrDefault()?.PhotoPathUrl ?? "logo_jinlongyu";
                    
                    Model.TotalStock = detail.TotalStock;

                    // Units with no positive sale price are removed; if none remain, Units stays
                    // empty.
                    detail.UnitPrices?.RemoveAll(t => t.SalePrice <= 0);

                    if (detail.UnitPrices.IsNullOrEmpty())
                    {
                        return;
                    }

                    List<ProductUnitDataModel>? unitList = detail.UnitPrices.Convert();

                    Model.Units.AddRange(unitList);
                });
            }
            else
            {
                // With units already loaded, only the descriptions are rebuilt. The first unit
                // shows just its name, and each other unit shows its name with a ratio to the
                // smallest unit.
                for (int i = 0; i < Model.Units.Count; i++)
                {
                    var unit = Model.Units[i];
                    if (i == 0)
                    {
                        unit.Description = unit.Name;
                    }
                    else
                    {
                        // For example, MinUnitFactor 12 and Factor 1 give rate 12, which shows as
                        // "{Name}/12{MinUnitName}".
                        var rate = unit.MinUnitFactor / unit.Factor;
                        // Rounding to two places with the 0.## format drops trailing zeros: 2.5
                        // shows as 2.5 and 1/3 shows as 0.33.
                        unit.Description = $"{unit.Name}/{Math.Round(rate, 2):0.##}{unit.MinUnitName}";
                    }
                }
            }

            // Cart counts are keyed "{productId}-{unitId}"; a unit with no entry keeps its current
            // quantity.
            var cartQuantity = await _cartService.GetInCartCountAsync(new long[] { Id });


            foreach (var unit in Model.Units)
            {
                if (cartQuantity.TryGetValue($"{Id}-{unit.Id}", out var quantity))
                {
                    // The cart count is cast to int, so any fraction is cut off.
                    unit.Quantity = (int)quantity;
                }
            }

            // Pricing runs only when something is selected; otherwise TotalAmount keeps its
            // previous value.
            if (Model.Units.Any(t => t.Quantity > 0))
            {
                await CalculateAmountAsync();
            }
        });
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);

        Model.QuantityChanged -= OnQuantityChanged;
    }
}
