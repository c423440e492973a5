/*
 * Tests whether a numeric binding value equals the converter parameter, converted to the value's
 * numeric type. Null on either side or any conversion failure yields false, and ConvertBack
 * throws.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

public class NumberEqualsConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is null)
        {
            return false;
        }
        
        if (parameter is null)
        {
            return false;
        }

        try
        {
            // ToInt32 rounds a double parameter, so int 3 against parameter 2.6 is true. A string
            // parameter "2.5" cannot be parsed as Int32 and ends up false.
            return value switch
            {
                int intValue => intValue == System.Convert.ToInt32(parameter, culture),
                long longValue => longValue == System.Convert.ToInt64(parameter, culture),
                float floatValue => floatValue == System.Convert.ToDouble(parameter, culture),
                double doubleValue => doubleValue == System.Convert.ToDouble(parameter, culture),
                decimal decimalValue => decimalValue == System.Convert.ToDecimal(parameter, culture),
                _ => System.Convert.ToDecimal(value, culture) == System.Convert.ToDecimal(parameter, culture)
            };
        }
        catch
        {
            // Catching everything keeps a bad parameter from breaking the binding; it simply reads
            // as not equal.
            return false;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
