/*
 * Enums for the supply-chain business line and address type. Alias members share numbers:
 * Retailing is 成品油 (1), Catering is 茶叶 (2).
 */
using System.ComponentModel;
using LanvoBex.ShopApp.Common;

namespace LanvoBex.ShopApp.Data.Enums.Common
{
    /// <summary>
    /// 供应链业务线
    /// </summary>
    public enum BusinessLine
    {
        成品油=1,
        茶叶,
        Retailing = 成品油,
        Catering = 茶叶
    }

    /// <summary>
    /// 收货地址类型
    /// </summary>
    public enum AddressType
    {
        [Description("收货地址")]
        Address = 1,
        [Description("发票地址")]
        InvoiceAddress,
        /// <summary>
        /// Detail and Delivery are aliases equal to Address (1), so they cannot be told apart from
        /// it at runtime.
        /// </summary>
        Detail = Address,
        Delivery = Address
    }
}
