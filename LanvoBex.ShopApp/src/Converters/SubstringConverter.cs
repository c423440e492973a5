/*
 * Cuts a string to at most the number of characters given by the parameter, so "abcdef" with "3"
 * gives "abc". A non-string value, a missing or non-numeric parameter, or a limit above the length
 * returns the value unchanged.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

/// <summary>
///     Substring converter 
/// </summary>
public class SubstringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not string str)
            return value;

        if (parameter is not null && int.TryParse(parameter.ToString(), out var maxLength))
        {
            if (maxLength <= str.Length)
                return str[..maxLength];
        }

        return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
