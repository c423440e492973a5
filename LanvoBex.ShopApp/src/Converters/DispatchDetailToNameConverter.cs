/*
 * Turns a delivery value into display text. Enum members give their Description attribute; any
 * other value gives its ToString.
 */
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace LanvoBex.ShopApp.Converters;

/// <summary>
/// 配送方式转为名称：枚举取其 Description，其他值按文本显示
/// </summary>
public class DispatchDetailToNameConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is Enum dispatch)
        {
            // Reflection looks up the member's field by its name. If the member has no
            // Description, or the value matches no single named field, the plain enum text is
            // used.
            return dispatch.GetType().GetField(dispatch.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? dispatch.ToString();
        }

        // A null value gives null.
        return value?.ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
