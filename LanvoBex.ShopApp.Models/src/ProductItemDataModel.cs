using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.ShopApp.Data.Enums.Promotion;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// A product in a list. The commands hand the item to the delegates its list sets.
/// </summary>
public class ProductItemDataModel : ProductBaseDataModel
{
    private ICommand _gotoDetailCommand;
    private ICommand _addToCartCommand;
    private ICommand _collectCommand;

    public string Name { get; set; }

    public string Description { get; set; }

    public bool IsNewProduct { get; set; }

    public bool HasCoupon { get; set; }

    public ObservableCollection<string> Tags { get; set; } = new();

    public long MinUnitId { get; set; }

    public long AuxUnitId { get; set; }

    public decimal MinUnitFactor { get; set; }

    public decimal AuxUnitFactor { get; set; }

    /// <summary>
    /// 热卖排名
    /// </summary>
    public HotSortType HotSort { get; set; }

    /// <summary>
    /// 热卖件数
    /// </summary>
    public decimal? SalesQty { get; set; }

    /// <summary>
    /// 附近下单门店数
    /// </summary>
    public int? CustCount { get; set; }

    public List<string> CustNames { get; set; }

    /// <summary>
    /// Names of the nearby shops selling the product, e.g. "A店、B店".
    /// </summary>
    public string HotShops => CustNames == null ? string.Empty : string.Join("、", CustNames);

    /// <summary>
    /// The promotion rows: the price of the unit on promotion (its flash-sale or special price),
    /// MinimumPrice without one; the limits are those of that unit.
    /// </summary>
    public decimal Price => PromotionUnit?.DisplayPrice ?? MinimumPrice;

    public string ProductDesc => Description;

    /// <summary>
    /// The unit on promotion, the one its total is answered on; null without one. Its counts are
    /// whole units.
    /// </summary>
    private ProductUnitDataModel PromotionUnit => Units?.FirstOrDefault(t => t.PromotionTotalCount != null);

    public int? UserLimitCount => (int?)PromotionUnit?.UserLimitCount;

    public bool IsLimit => UserLimitCount > 0;

    public int? PromotionRemainingCount => (int?)PromotionUnit?.PromotionRemainingCount;

    /// <summary>
    /// Share of the promotion's units already sold, 0 to 1; 0 without a total.
    /// </summary>
    public double LimitRadio => PromotionUnit is { PromotionTotalCount: > 0 } unit
        ? (double)((unit.PromotionTotalCount.Value - unit.PromotionRemainingCount.GetValueOrDefault()) / unit.PromotionTotalCount.Value)
        : 0d;

    /// <summary>
    /// The progress bar's text, e.g. "已抢25%".
    /// </summary>
    public string LimitDesc => $"已抢{LimitRadio * 100:0}%";

    /// <summary>
    /// Lowest price over the units, promotion price first; 0 without units.
    /// </summary>
    public decimal MinimumPrice => Units?.Count > 0 ? Units.Min(t => t.DisplayPrice) : decimal.Zero;

    /// <summary>
    /// Regular price of the unit that gives MinimumPrice.
    /// </summary>
    public decimal OriginPrice => Units?.Count > 0 ? Units.MinBy(t => t.DisplayPrice)!.OriginalPrice : decimal.Zero;

    /// <summary>
    /// The promotion rows' struck-out price: the regular price of the unit on promotion, OriginPrice
    /// without one.
    /// </summary>
    public decimal OriginalPrice => PromotionUnit?.OriginalPrice ?? OriginPrice;

    /// <summary>
    /// Lists that show promotion prices without the struck-out regular price clear this.
    /// </summary>
    public bool IsShowPromotionOrgPrice { get; set; } = true;

    /// <summary>
    /// The regular price is shown only when some unit has a promotion price.
    /// </summary>
    public bool ShowOriginPrice => IsShowPromotionOrgPrice && Units?.Any(t => t.PromotionPrice > decimal.Zero) == true;

    /// <summary>
    /// "起" follows the price when the product has several units.
    /// </summary>
    public bool IsShowQi => Units?.Count > 1;

    /// <summary>
    /// The smallest unit (highest factor: a factor counts the unit in the largest one).
    /// </summary>
    public ProductUnitDataModel MinUnit => Units?.Count > 0 ? Units.MaxBy(t => t.Factor) : null;

    public Func<ProductItemDataModel, Task> GotoDetailDelegate { get; set; }

    public Func<ProductItemDataModel, Task> AddToCartDelegate { get; set; }

    /// <summary>
    /// Returns true when the favourite toggle succeeded.
    /// </summary>
    public Func<ProductItemDataModel, Task<bool>> CollectDelegate { get; set; }

    public ICommand BuyCommand { get; set; }

    public ICommand GotoDetailCommand => _gotoDetailCommand ??= new AsyncRelayCommand(() => GotoDetailDelegate?.Invoke(this) ?? Task.CompletedTask);

    public ICommand AddToCartCommand => _addToCartCommand ??= new AsyncRelayCommand(() => AddToCartDelegate?.Invoke(this) ?? Task.CompletedTask);

    /// <summary>
    /// Flips IsCollected after a successful toggle; an unknown state stays unknown.
    /// </summary>
    public ICommand CollectCommand => _collectCommand ??= new AsyncRelayCommand(async () =>
    {
        if (CollectDelegate != null && await CollectDelegate(this))
        {
            IsCollected = IsCollected == null ? null : !IsCollected;
        }
    });

    /// <summary>
    /// Describes the largest unit (lowest factor) in smallest units as the buy popup labels it,
    /// MinUnitFactor / Factor, e.g. "箱/12瓶"; just the unit name when it is the smallest unit,
    /// null without units.
    /// </summary>
    public string? GetDescription()
    {
        if (Units == null || Units.Count == 0)
        {
            return null;
        }

        var largest = Units.MinBy(t => t.Factor)!;
        if (largest.Factor <= decimal.Zero || largest.MinUnitFactor <= largest.Factor)
        {
            return largest.Name;
        }

        return $"{largest.Name}/{Math.Round(largest.MinUnitFactor / largest.Factor, 2):0.##}{largest.MinUnitName}";
    }
}
