namespace LanvoBex.ShopApp.Data.Enums.Orders
{
    public static class OrderEnumExtensions
    {
        /// <summary>
        /// 订单状态名称; a state outside the list gives an empty text.
        /// </summary>
        public static string GetDescription(this OrderStatus status)
        {
            return status switch
            {
                OrderStatus.All => "全部",
                OrderStatus.PendingPayment => "待付款",
                OrderStatus.PendingShipment => "待发货",
                OrderStatus.PendingReceipt => "待签收",
                OrderStatus.Completed => "已完成",
                OrderStatus.Canceled => "已取消",
                _ => ""
            };
        }

        /// <summary>
        /// The number the back end takes: 1=送货上门 0=门店自提.
        /// </summary>
        public static string ToBackEndString(this DeliverType type)
        {
            return ((int)type).ToString();
        }
    }
}
