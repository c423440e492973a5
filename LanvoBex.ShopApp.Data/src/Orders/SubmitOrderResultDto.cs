namespace LanvoBex.ShopApp.Data.Orders
{
    /// <summary>
    /// 提交订单结果
    /// </summary>
    public class SubmitOrderResultDto
    {
        /// <summary>
        /// 发货单ID
        /// </summary>
        public long SedoId { get; set; }
        /// <summary>
        /// 定金付款记录ID(线上)
        /// </summary>
        public long PartPayId { get; set; }
        /// <summary>
        /// 发货单号
        /// </summary>
        public string SedoBillNo { get; set; }
        /// <summary>
        /// 支付有效时长（小时）
        /// </summary>
        public double ExpireTime { get; set; }
    }
}
