/*
 * Holds one unit of a product within an order line, with its ids, display names, flags and price
 * rows. Only IsLast raises change notifications, through the toolkit's generated property; the
 * other members are plain properties.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.ShopApp.Models.Common;

namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// 商品单位价格
/// </summary>
[ObservableObject]
public partial class OrderDetailUnitModel : IListItem, IModel
{
    public long ProductId { get; set; }

    public long UnitId { get; set; }

    /// <summary>
    /// 是否为最后一条
    /// </summary>
    [ObservableProperty]
    bool _isLast = false;

    /// <summary>
    /// 规格单位显示名
    /// </summary>
    public string? UnitName { get; set; }

    /// <summary>
    /// 子单位名称
    /// </summary>
    public string? ChildUnitName { get; set; }

    public bool IsSpecial { get; set; }

    public bool IsMiaosha { get; set; }

    public bool IsGift { get; set; }

    public bool IsPurchaseLimit { get; set; }

    public bool IsOnSale { get; set; }

    /// <summary>
    /// Starts as an empty list, so rows can be added without a null check.
    /// </summary>
    public List<OrderDetailProductPriceModel> Details { get; set; } = new();
}
