/*
 * Returns the Item carried by an ItemTappedEventArgs. Any other value passes through unchanged in
 * both directions.
 */
using System.Globalization;

namespace LanvoBex.ShopApp.Converters;

public class ItemTappedEventArgConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is ItemTappedEventArgs args)
        {
            return args.Item;
        }

        return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }
}
