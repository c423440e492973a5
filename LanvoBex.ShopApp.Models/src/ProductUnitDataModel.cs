/*
 * Holds one purchasable unit of a product for data binding: prices, unit factors, promotion limits
 * and a cart quantity. Quantity changes raise property notifications and a callback, and they are
 * kept on a stack so the last change can be undone. The extension turns price DTOs into these
 * models, sorting them and building each unit's description from the ratio of its factors.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Product;
using LanvoBex.ShopApp.Data.Promotion;

namespace LanvoBex.ShopApp.Models;

public class ProductUnitDataModel : ObservableObject, IModel
{
    private string _description;
    private int _quantity;


    public long Id { get; set; }

    public ProductUnitType Type { get; set; }

    public string Name { get; set; }

    public string Description
    {
        get => _description;
        set => SetProperty(ref _description, value);
    }

    public decimal Price { get; set; }

    public decimal Factor { get; set; }

    public decimal MinUnitFactor { get; set; }

    public string MinUnitName { get; set; }

    /// <summary>
    /// Recomputed on every read and rounded to four places, e.g. 3 × 1.23456 = 3.70368 gives
    /// 3.7037; the Quantity setter raises its change notification.
    /// </summary>
    public decimal Amount => decimal.Round(Quantity * Price, 4);

    public int Quantity
    {
        get => _quantity;
        set
        {
            // Returning early on an equal value means no history entry and no callback.
            if (value == _quantity)
            {
                return;
            }

            // The old value is pushed first, so the Peek below passes it to QuantityChanged as the
            // first argument, followed by the new value.
            _quantityChanges.Push(_quantity);
            SetProperty(ref _quantity, value);
            OnPropertyChanged(nameof(Amount));
            QuantityChanged?.Invoke(_quantityChanges.Peek(), value);
        }
    }

    public Action<int, int> QuantityChanged { get; set; }

    /// <summary>
    /// Needs at least one recorded change, because Pop on an empty stack throws. Assigning the
    /// previous value goes through the setter, which pushes the current value and fires
    /// QuantityChanged again; the second Pop removes that entry. Example: going from 0 to 2 pushes
    /// 0; rollback pops 0, sets 0 (pushing 2 and calling back with 2, 0), then pops 2.
    /// </summary>
    public void RollbackQuantity()
    {
        var prev = _quantityChanges.Pop();
        Quantity = prev;
        _quantityChanges.Pop();
    }

    public System.Windows.Input.ICommand IncreaseQuantityCommand { get; set; }

    public System.Windows.Input.ICommand DecreaseQuantityCommand { get; set; }

    public decimal OriginalPrice { get; set; }

    public decimal PromotionPrice { get; set; }

    /// <summary>
    /// A positive promotion price is shown, otherwise the original price.
    /// </summary>
    public decimal DisplayPrice =>
        PromotionPrice > decimal.Zero
            ? PromotionPrice
            : OriginalPrice;

    public decimal PromotionOriginalPrice { get; set; }


    public decimal? PromotionTotalCount { get; set; }
    public decimal? UserLimitCount { get; set; }
    public decimal? PromotionRemainingCount { get; set; }
    public decimal? MinimumBuyQuantity { get; set; }

    /// <summary>
    /// History of earlier quantities, written by the Quantity setter and read by RollbackQuantity.
    /// </summary>
    private readonly Stack<int> _quantityChanges = new();
}

public static class ProductUnitDataModelExtensions
{
    public static List<ProductUnitDataModel> Convert(this List<ProductUnitPriceDto> units)
    {
        // Null or empty input gives a new empty list.
        if (units == null || units.Count == 0)
        {
            return new();
        }

        var virtualParams = new List<ProductUnitDataModel>();
        // Largest UnitFactor (the smallest unit) first, ties ordered by unit type; index 0 then gets the plain name.
        units = units.OrderByDescending(t => t.UnitFactor).ThenBy(t => t.UnitType).ToList();
        for (var i = 0; i < units.Count; i++)
        {
            var unit = units[i];
            // Setting Quantity in the initializer records 0 in the history when the cart count is
            // non-zero, and no QuantityChanged handler is attached yet.
            var item = new ProductUnitDataModel
            {
                Name = unit.UnitName,
                Type = unit.UnitType,
                Id = unit.ShopProductUnitId,
                Price = unit.SalePrice,
                OriginalPrice = unit.SalePrice,
                Description = unit.UnitName,
                Quantity = (int)unit.InCartCount.GetValueOrDefault(),
                Factor = unit.UnitFactor,
                PromotionTotalCount = unit.PromotionTotalCount,
                PromotionRemainingCount = unit.PromotionRemainingCount,
                UserLimitCount = unit.Promotion?.LimitBuyCount,
                MinUnitFactor = unit.MinUnitFactor,
                MinUnitName = unit.MinUnitName,
                MinimumBuyQuantity = unit.Promotion?.SpecialMinBuyCount
            };

            // Flash-sale price takes priority over special price; when neither is positive,
            // PromotionPrice stays 0.
            if (unit.Promotion != null && unit.Promotion.MiaoshaPrice > decimal.Zero)
            {
                item.PromotionPrice = unit.Promotion.MiaoshaPrice.Value;
            }
            else if (unit.Promotion != null && unit.Promotion.SpecialPrice > decimal.Zero)
            {
                item.PromotionPrice = unit.Promotion.SpecialPrice.Value;
            }

            // The first unit in sorted order shows its plain name, and the rest add MinUnitFactor
            // / UnitFactor rounded to two places, e.g. 24 / 2 gives "name/12minName" and 24 / 7
            // gives 3.43.
            if (i == 0)
            {
                item.Description = unit.UnitName;
            }
            else
            {
                var factor = unit.MinUnitFactor / unit.UnitFactor;
                item.Description = $"{unit.UnitName}/{Math.Round(factor, 2):0.##}{unit.MinUnitName}";
            }


            virtualParams.Add(item);
        }

        return virtualParams;
    }
}
