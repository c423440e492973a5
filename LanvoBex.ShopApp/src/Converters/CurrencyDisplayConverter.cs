/*
 * Prefixes int, decimal and double values with a yen sign, and shows the fractional types to two
 * places. ConvertBack strips that sign and parses the rest into the target type.
 */
using System.ComponentModel;
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

public class CurrencyDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value switch
        {
            int intValue => $"¥{intValue}",
            decimal decimalValue => $"¥{decimalValue:F2}",
            double doubleValue => $"¥{doubleValue:F2}",
            null => null,
            _ => value
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not string stringValue)
        {
            return value;
        }

        stringValue = stringValue.Replace("¥", string.Empty);
        // The type converter for targetType parses the remaining text. Text it cannot read makes
        // this call fail instead of returning a value.
        return TypeDescriptor.GetConverter(targetType).ConvertFromString(stringValue);
    }
}
