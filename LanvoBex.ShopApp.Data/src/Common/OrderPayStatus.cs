/*
 * Lists the payment states of a trade, numbered 0 to 4.
 */
namespace LanvoBex.ShopApp.Common
{
    /// <summary>
    /// 交易支付状态
    /// </summary>
    public enum OrderPayStatus
    {
        Wait = 0,
        Paying = 1,
        Fail = 2,
        Over = 3,
        Yes = 4
    }
}
