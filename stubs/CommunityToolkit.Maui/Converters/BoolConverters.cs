// Stand-in for the CommunityToolkit.Maui converters this app's XAML and code use.
using System.Collections;
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

/// <summary>Returns the opposite of a bool.</summary>
public class InvertedBoolConverter : IValueConverter
{
    /// <summary>
    /// A value that is not a bool gives false here, whereas the toolkit's converter rejects it with
    /// an exception.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is bool b ? !b : false;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value is bool b ? !b : false;
}

/// <summary>True when the value equals the converter parameter.</summary>
public class IsEqualConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => Equals(value, parameter);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>True when the value differs from the converter parameter.</summary>
public class IsNotEqualConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !Equals(value, parameter);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public class IsNullConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public class IsNotNullConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is not null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public class IsListNullOrEmptyConverter : IValueConverter
{
    internal static bool IsNullOrEmpty(object value) => value is not IEnumerable list || !list.GetEnumerator().MoveNext();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => IsNullOrEmpty(value);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public class IsListNotNullOrEmptyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !IsListNullOrEmptyConverter.IsNullOrEmpty(value);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public class IsStringNullOrEmptyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => string.IsNullOrEmpty(value as string);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public class IsStringNotNullOrEmptyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrEmpty(value as string);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>True when the enum value is one of <see cref="TrueValues"/>.</summary>
public class EnumToBoolConverter : IValueConverter
{
    /// <summary>
    /// With TrueValues empty, this stub always gives false and ignores the converter parameter,
    /// whereas the toolkit then compares the value with the parameter.
    /// </summary>
    public IList<Enum> TrueValues { get; } = new List<Enum>();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is Enum e && TrueValues.Contains(e);

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

/// <summary>
/// The toolkit's enum also has Exact, GreaterThan and LessThan, used with a Count property, and
/// this stub has neither those conditions nor Count.
/// </summary>
public enum MultiBindingCondition
{
    None,
    All,
    Any
}

/// <summary>Combines bools of a MultiBinding: All of them or Any of them must be true.</summary>
public class VariableMultiValueConverter : IMultiValueConverter
{
    public MultiBindingCondition ConditionType { get; set; }

    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values is null || values.Length == 0)
        {
            return false;
        }

        var bools = values.OfType<bool>().ToArray();
        if (bools.Length != values.Length)
        {
            return false;
        }

        return ConditionType switch
        {
            MultiBindingCondition.All => bools.All(b => b),
            MultiBindingCondition.Any => bools.Any(b => b),
            _ => bools.All(b => !b)
        };
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
