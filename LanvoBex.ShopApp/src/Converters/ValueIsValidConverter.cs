/*
 * Treats a value as valid when it holds something: a non-blank string, a number above zero, true,
 * a date after DateTime.MinValue or a positive time span. Null, 0 and -1 give false, and any other
 * type counts as valid. ConvertBack is not supported.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

public class ValueIsValidConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object parameter, CultureInfo culture)
    {
        return value switch
        {
            null => false,
            string s => !string.IsNullOrWhiteSpace(s),
            int i => i > 0,
            decimal d => d > 0,
            long l => l > 0,
            double d => d > 0,
            float f => f > 0,
            bool b => b,
            DateTime d => d > DateTime.MinValue,
            TimeSpan t => t > TimeSpan.Zero,
            _ => true
        };
    }

    public object ConvertBack(object? value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
