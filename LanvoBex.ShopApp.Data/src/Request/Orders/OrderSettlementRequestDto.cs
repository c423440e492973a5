using LanvoBex.ShopApp.Data.Enums.Orders;

#nullable enable
namespace LanvoBex.ShopApp.Data.Request.Orders;
/// <summary>
/// Settlement request. Details must be set; coupon ids may be null when none are used.
/// </summary>
public class OrderSettlementParam
{
    public List<SettleProductDetailParam> Details { get; set; } = null!;
    public List<long>? ShopCustomerCouponIds { get; set; }

    /// <summary>
    /// 非必填（传该参数则传送货上门和实际数量返回）
    /// 1=送货上门 0=门店自提
    /// </summary>
    public string DeliveryType { get; set; } = null!;
    /// <summary>
    /// 是否需要重新计算订单。1:是，默认;0:否
    /// </summary>
    public bool IsNeedRecount { get; set; }
    /// <summary>
    /// 支付方式
    /// </summary>
    public PayMethod? PayType { get; set; }
}

public class SettleProductDetailParam
{
    public long ShopProductId { get; set; }
    /// <summary>
    /// 包装规格标识ID
    /// </summary>
    public long ShopProductUnitId { get; set; }
    /// <summary>
    /// 数量
    /// </summary>
    public decimal Qty { get; set; }
}
