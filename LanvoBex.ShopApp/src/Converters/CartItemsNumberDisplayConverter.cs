/*
 * Shows an int count as itself up to 9 and as the fixed marker string from 10 upward. Any non-int
 * value, null included, passes through, and ConvertBack throws.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

public class CartItemsNumberDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        int count;
        if (value is int intValue)
        {
            count = intValue;
        }
        else
        {
            return value;
        }

        return count > 9 ? "··" : count;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
