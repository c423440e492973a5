/*
 * Maps a promotion tag's text to a hex color and returns it as a Color. Values that are not one of
 * the listed tags, including null and non-strings, get the grey "#ccc". ConvertBack is not
 * supported.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

/// <summary>
/// Promotion tag to color converter 
/// </summary>
public class PromotionTagColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var color = value as string switch
        {
            "限购" => "#CBAFFF",
            "特价优惠" or "限时特价" or "限时满赠" or "限时满折" => "#FFABAB",
            "秒杀" or "限时秒杀" => "#ff4b4b",
            "新品" => "#3cbd00",
            "促销" => "#ff8401",
            _ => "#ccc"
        };
        return Color.FromArgb(color);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
