namespace LanvoBex.ShopApp.Data.Orders
{
    /// <summary>
    /// 只查询售后最大金额
    /// </summary>
    public class RefundAmountDto
    {
        /// <summary>
        /// 发货单Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 可退金额
        /// </summary>
        public decimal MayRefundAmount { get; set; }
        /// <summary>
        /// 已线上支付金额
        /// </summary>
        public decimal OnlinePayedAmount { get; set; }
    }
}
