namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 订单操作请求消息
    /// </summary>
    public class OrderOperateRequestMessage
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 订单对象
        /// </summary>
        public object Target { get; set; } = default!;

        /// <summary>
        /// 订单操作
        /// </summary>
        public string Action { get; set; } = default!;
    }
}
