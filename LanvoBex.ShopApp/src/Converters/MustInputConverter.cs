/*
 * Any non-bool value, null included, also yields the empty string. ConvertBack hands the value
 * back untouched.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

/// <summary>
/// 必填项转为“*”
/// </summary>
public class MustInputConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is bool flag)
        {
            return flag ? "*" : "";
        }

        return "";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
