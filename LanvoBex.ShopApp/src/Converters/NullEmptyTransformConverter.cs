/*
 * Replaces null or an empty string with the parameter when that is a string, else with an empty
 * string. Every other value becomes its ToString text.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

public class NullEmptyTransformConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A whitespace-only string has nonzero length, so it skips this branch and is returned as
        // is.
        if (value == null || value is string { Length: 0 })
        {
            return parameter is string strParameter ? strParameter : "";
        }

        return value.ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
