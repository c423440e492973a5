/*
 * Formats a TimeSpan with the ToUnitString extension, passing false, and gives an empty string for
 * any other value. ConvertBack returns the value unchanged.
 */
using System.Globalization;
using LanvoBex.ShopApp.Extensions;

namespace LanvoBex.ShopApp.Converters;

/// <summary>
/// TimeSpan to unit time converter 
/// </summary>
public class TimeSpanToUnitTimeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is TimeSpan timeSpan)
        {
            return timeSpan.ToUnitString(false);
        }

        return "";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
