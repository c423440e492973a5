using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

public class IsLastElementConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (parameter is IEnumerable<object> collections)
        {
            // This uses reference equality, so a boxed value type never matches. The result is
            // true only if the value is the last item in the collection.
            return collections.Any() && collections.Last() == value;
        }

        return false;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
