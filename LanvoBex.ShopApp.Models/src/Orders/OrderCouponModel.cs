using LanvoBex.ShopApp.Common;

namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// A coupon offered at checkout.
/// </summary>
public class OrderCouponModel
{
    /// <summary>
    /// The customer's coupon id, sent when the coupon is chosen.
    /// </summary>
    public long Id { get; set; }

    public long CouponId { get; set; }

    public string Name { get; set; }

    public CouponType Type { get; set; }

    public CouponApplyType ApplyType { get; set; }

    /// <summary>
    /// Order amount the coupon needs.
    /// </summary>
    public decimal BarrierAmount { get; set; }

    public decimal ReduceAmount { get; set; }

    public DateTime ReceivingStartTime { get; set; }

    public DateTime ReceivingEndTime { get; set; }

    public DateTime UsingStartTime { get; set; }

    public DateTime UsingEndTime { get; set; }

    public bool IsAllowSampleTypeRepeat { get; set; }

    public bool IsAllowSelfRepeat { get; set; }

    /// <summary>
    /// Threshold text: "满100元可用", or "无门槛" without a threshold.
    /// </summary>
    public string Title => BarrierAmount > decimal.Zero ? $"满{BarrierAmount:0.##}元可用" : "无门槛";
}
