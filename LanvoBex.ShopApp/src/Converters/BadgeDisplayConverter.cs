/*
 * Shows a numeric binding value as is, or as the fixed marker string when it is above a limit read
 * from the converter parameter. ConvertBack always throws NotSupportedException.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

public class BadgeDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is null)
        {
            return null;
        }

        if (parameter is null)
        {
            // With no parameter the limit is 99, so a count of 100 shows the marker and 99 shows
            // as the number.
            parameter = 99;
        }
        
        try
        {
            // Known numeric types compare against the parameter converted to a matching type. Any
            // other value is converted to decimal first, so a string "150" with parameter "99"
            // compares 150 > 99.
            var isGreaterThan = value switch
            {
                int intValue => intValue > System.Convert.ToInt32(parameter, culture),
                long longValue => longValue > System.Convert.ToInt64(parameter, culture),
                float floatValue => floatValue > System.Convert.ToDouble(parameter, culture),
                double doubleValue => doubleValue > System.Convert.ToDouble(parameter, culture),
                decimal decimalValue => decimalValue > System.Convert.ToDecimal(parameter, culture),
                _ => System.Convert.ToDecimal(value, culture) > System.Convert.ToDecimal(parameter, culture)
            };

            return isGreaterThan ? "··" : value;
        }
        catch
        {
            // If either side cannot be converted, such as the parameter "abc", the value is shown
            // unchanged rather than failing the binding.
            return value;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
