/*
 * Turns an order's status into a one-character tag string for a bound view. Only five statuses get
 * a tag; everything else gets an empty string. Converting back hands the value straight back.
 */
using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Views.Orders;

public class PaymentStateToTagConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is OrderStatus orderStatus)
        {
            switch (orderStatus)
            {
                case OrderStatus.WAIT_ACCEPT:
                    return "付";
                case OrderStatus.WAIT_SHIPPING:
                    return "配";
                case OrderStatus.SHIPPING:
                    return "收";
                case OrderStatus.RECEIVED:
                    return "评";
                case OrderStatus.APPLY_REFUND:
                    return "消";
            }
        }
        // Reached for null, for a value that is not an OrderStatus, and for any status without a
        // case above.
        return "";
    }

    public object ConvertBack(object value, Type targetType, object parameter,
        System.Globalization.CultureInfo culture)
    {
        // The tag string comes back as is and is not turned back into an OrderStatus.
        return value;
    }
}
