/*
 * Turns an online payment type into its display name for the two enum members handled, and into an
 * empty string for any other member. Values of other types become their ToString text, null stays
 * null, and ConvertBack passes the value through.
 */
using System;
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

/// <summary>
///     Payment type to name converter
/// </summary>
public class PaymentTypeToNameConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is LanvoBex.ShopApp.Data.Enums.Orders.OnlinePaymentType paymentType)
        {
            return paymentType switch
            {
                LanvoBex.ShopApp.Data.Enums.Orders.OnlinePaymentType.WechatPay => "微信支付",
                LanvoBex.ShopApp.Data.Enums.Orders.OnlinePaymentType.AliPay => "支付宝支付",
                _ => "",
            };
        }

        return null == value ? null : value.ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
