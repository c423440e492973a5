/*
 * Turns a distance in metres into text. Negative or null gives the fixed fallback text, and short
 * distances show as whole metres. Larger ones show as kilometres to one decimal, with a capped
 * label beyond 1000 km.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

public class DistanceConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        switch (value)
        {
            case null:
                return "未知距离";
            case int distance:
                if (distance < 0)
                {
                    return "未知距离";
                }
                if (distance < 1000)
                {
                    return $"{distance:0}m";
                }
                // The 1000d divisor keeps the fraction, so 2345 becomes 2.345 and prints as 2.3km.
                // 1,000,000 is exactly 1000 and still prints 1000.0km.
                var kmDist = distance / 1000d;
                return kmDist <= 1000 ? kmDist.ToString("F1") + "km" : "1000+km";
            case double doubleDist:
                if (doubleDist < 0)
                {
                    return "未知距离";
                }
                // Only doubles get the under-10 label; an int of 5 prints as 5m.
                if(doubleDist < 10)
                {
                    return "<10m";
                }
                if (doubleDist < 1000)
                {
                    // The "0" format rounds, so 999.6 passes the check above yet prints as 1000m.
                    return $"{doubleDist:0}m";
                }
                var kmDistt = doubleDist / 1000d;
                return kmDistt <= 1000 ? kmDistt.ToString("F1") + "km" : "1000+km";
            default:
                return value;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
