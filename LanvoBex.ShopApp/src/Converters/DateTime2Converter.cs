/*
 * Formats a DateTime for display with a fixed pattern. An unset time or a non-DateTime value shows
 * as empty text.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

/// <summary>
/// 时间显示为“yyyy-MM-dd HH:mm:ss”，未设置的时间不显示
/// </summary>
public class DateTime2Converter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // default(DateTime), which is 0001-01-01 00:00:00, counts as unset and gives an empty
        // string.
        return value is DateTime time && time != default ? time.ToString("yyyy-MM-dd HH:mm:ss") : string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Hands back whatever it gets, without parsing.
        return value;
    }
}
