/*
 * Passes a non-blank address string through as an image source. Anything else gives null, so no
 * picture is shown.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

/// <summary>
/// 商品图片地址转为图片源，空地址不显示图片
/// </summary>
public class ImageUrlConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Empty or whitespace-only strings and non-string values all become null.
        return value is string url && !string.IsNullOrWhiteSpace(url) ? url : null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
