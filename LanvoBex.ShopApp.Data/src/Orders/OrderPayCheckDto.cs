namespace LanvoBex.ShopApp.Data.Orders
{
    /// <summary>
    /// 查询订单订款传输实体
    /// </summary>
    public class OrderPayCheckDto
    {
        /// <summary>
        /// 定金
        /// </summary>
        public decimal PartPayAmount { get; set; }
        /// <summary>
        /// 定金付款记录ID(线上)
        /// </summary>
        public long PartPayId { get; set; }
        /// <summary>
        /// 发货单ID
        /// </summary>
        public long SedoId { get; set; }
    }

    
}
