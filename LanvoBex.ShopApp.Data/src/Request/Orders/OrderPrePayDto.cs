using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Data.Request.Orders;
/// <summary>
/// Prepayment request for one order and one payment part.
/// </summary>
public class OrderPrePayDto
{
    /// <summary>
    /// 订单标识ID
    /// </summary>
    public long SedoId { get; set; }
    /// <summary>
    /// 注：ID小于7300000的，必传。ID大于或等于7300000的，不传p_PART_PAY_ID
    /// </summary>
    public long PartPayId { get; set; }
    /// <summary>
    /// 金额
    /// </summary>
    public decimal PartPayAmount { get; set; }
    public OnlinePaymentType PaymentType { get; set; }
}
