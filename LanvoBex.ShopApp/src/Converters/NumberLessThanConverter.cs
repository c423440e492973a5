/*
 * Returns true when a numeric value is less than the parameter, which is converted with the given
 * culture to the same numeric kind; for example, value 3 with parameter "5" gives true. Floats
 * compare as double and other types compare through decimal. A null input or any conversion
 * failure gives false. ConvertBack is not supported.
 */
using System;
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

/// <summary>
/// Number less than converter 
/// </summary>
public class NumberLessThanConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null) return false;
        if (parameter == null) return false;
        try
        {
            return value switch
            {
                int intVal => intVal < System.Convert.ToInt32(parameter, culture),
                long longVal => longVal < System.Convert.ToInt64(parameter, culture),
                float floatVal => floatVal < System.Convert.ToDouble(parameter, culture),
                double doubleVal => doubleVal < System.Convert.ToDouble(parameter, culture),
                decimal decimalVal => decimalVal < System.Convert.ToDecimal(parameter, culture),
                _ => System.Convert.ToDecimal(value, culture) < System.Convert.ToDecimal(parameter, culture)
            };
        }
        catch
        {
            return false;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
