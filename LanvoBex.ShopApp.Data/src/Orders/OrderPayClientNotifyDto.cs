namespace LanvoBex.ShopApp.Data.Orders
{
    /// <summary>
    /// OrderPayClientNotifyResponse
    /// </summary>
    public class OrderPayClientNotifyDto
    {
        /// <summary>
        /// 支付平台订单号
        /// </summary>
      public string  TradeNo { get; set; }
 }
}
