/*
 * Gives the name of an order status. It accepts either an OrderStatus value or its integer id.
 */
using System.Globalization;
using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Converters;

/// <summary>
/// 订单状态（枚举或状态值）转为状态名称
/// </summary>
public class StatusIdToNameConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A boxed int is cast to OrderStatus before GetDescription is called. Any other value
        // gives its text, and null gives null.
        return value switch
        {
            OrderStatus status => status.GetDescription(),
            int id => ((OrderStatus)id).GetDescription(),
            _ => value?.ToString()
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
