/*
 * Returns true when value and parameter are the same reference or have the same ToString text, so
 * a boxed 5 matches the parameter "5". If either is null, the result is false.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

/// <summary>
/// 结果是否相同
/// </summary>
public class ValueEqualsConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null || parameter == null)
            return false;
        if (value == parameter)
            return true;
        return value.ToString() == parameter.ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
