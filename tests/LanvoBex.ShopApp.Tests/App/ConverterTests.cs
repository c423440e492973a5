/*
 * Checks the app's value converters by calling each one's Convert directly, so each InlineData row
 * is one input, an optional converter parameter and the expected result. The expected values are
 * compared as boxed objects, so a row passes only when the converter returns the same type as well
 * as the same value: 99 must come back as an int and the folded badge as a string.
 */
using Microsoft.Maui.Controls;
using System.Globalization;
using LanvoBex.ShopApp.Converters;

namespace LanvoBex.ShopApp.Tests.App;

/// <summary>
/// The converters the XAML binds badge counts, visibility and prices through.
/// </summary>
public class ConverterTests
{
    /// <summary>
    /// The target type is always object and the culture invariant, so results don't depend on the
    /// machine's culture; the parameter defaults to null for converters that take none.
    /// </summary>
    private static object Convert(IValueConverter converter, object value, object parameter = null) =>
        converter.Convert(value, typeof(object), parameter, CultureInfo.InvariantCulture);

    /// <summary>
    /// The rows cover a value above the threshold, one equal to it, and a double against a string
    /// threshold. A missing or non-numeric parameter is expected to give false rather than throw.
    /// </summary>
    [Theory]
    [InlineData(5, "0", true)]
    [InlineData(0, "0", false)]
    [InlineData(2.5, "2", true)]
    [InlineData(3, null, false)]
    [InlineData(3, "x", false)]
    public void NumberGreaterThan_compares_with_the_parameter(object value, object parameter, bool expected)
    {
        Assert.Equal(expected, Convert(new NumberGreaterThanConverter(), value, parameter));
    }

    /// <summary>
    /// Without a parameter, 100 folds to the marker and 99 comes back unchanged. A "9" parameter
    /// lowers the limit, so 10 already folds.
    /// </summary>
    [Theory]
    [InlineData(100, null, "··")]
    [InlineData(99, null, 99)]
    [InlineData(10, "9", "··")]
    public void BadgeDisplay_folds_counts_above_the_limit(object value, object parameter, object expected)
    {
        Assert.Equal(expected, Convert(new BadgeDisplayConverter(), value, parameter));
    }

    /// <summary>
    /// A whitespace-only string counts as empty and zero as not positive, so both give false, as
    /// does null.
    /// </summary>
    [Theory]
    [InlineData(0, false)]
    [InlineData(2, true)]
    [InlineData(" ", false)]
    [InlineData(null, false)]
    public void ValueIsValid_shows_only_positive_or_filled_values(object value, bool expected)
    {
        Assert.Equal(expected, Convert(new ValueIsValidConverter(), value));
    }

    [Fact]
    public void ValueEquals_matches_an_enum_against_its_name()
    {
        var converter = new ValueEqualsConverter();
        // The enum value is matched by its name, so Monday against "Monday" is true and against
        // "Sunday" false.
        Assert.Equal(true, Convert(converter, DayOfWeek.Monday, "Monday"));
        Assert.Equal(false, Convert(converter, DayOfWeek.Monday, "Sunday"));
    }

    [Theory]
    [InlineData(true, "*")]
    [InlineData(false, "")]
    public void MustInput_marks_required_fields(bool required, string expected)
    {
        Assert.Equal(expected, Convert(new MustInputConverter(), required));
    }

    [Fact]
    public void CurrencyDisplay_formats_decimals_with_two_places()
    {
        // The culture passed is invariant, so the yuan sign and the two decimal places in "¥12.50"
        // must come from the converter itself.
        Assert.Equal("¥12.50", Convert(new CurrencyDisplayConverter(), 12.5m));
    }
}
