/*
 * Binding converter that replaces a null value or an empty string with the " -- " placeholder.
 * Other values, including whitespace-only strings, pass through unchanged, and converting back
 * returns the value as given.
 */
using System;
using System.Globalization;

namespace LanvoBex.Mobile.Shared.Converters
{
    public class EmptyStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((value == null) || (value is string valueString && string.IsNullOrEmpty(valueString) == true))
            {
                return " -- ";
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }
}
