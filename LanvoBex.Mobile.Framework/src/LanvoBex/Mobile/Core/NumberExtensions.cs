namespace LanvoBex.Mobile.Core;

public static class NumberExtensions
{
    /// <summary>
    /// Rounds to a whole number, halves away from zero (2.5 gives 3).
    /// </summary>
    public static int Round(this decimal value)
    {
        return (int)Math.Round(value, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// Drops trailing zeros of the fraction, so 12.50 shows as 12.5 and 3.00 as 3.
    /// </summary>
    public static decimal Trim(this decimal value)
    {
        return value / 1.0000000000000000000000000000m;
    }

    public static int Trim(this int value)
    {
        return value;
    }
}
