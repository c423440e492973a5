/*
 * Formats a TimeSpan starting from its largest unit that is at least one (days, hours, minutes or
 * seconds) and drops the larger zero units. The short form uses colon-separated clock fields for
 * the day and hour cases, and the same unit text as the long form for minutes and seconds.
 */
namespace LanvoBex.ShopApp.Extensions;

public static class TimeSpanExtension
{
    /// <summary>
    /// 自动匹配合适单位
    /// </summary>
    /// <param name="timeSpan"></param>
    /// <param name="includeSecond"></param>
    /// <returns></returns>
    public static string ToUnitString(this TimeSpan timeSpan, bool includeSecond = false)
    {
        // Checks run from largest to smallest, so 1.5 hours skips this branch and uses the hour
        // format. The dd specifier prints the full day count with at least two digits, so 123 days
        // prints 123.
        if (timeSpan.TotalDays >= 1)
        {
            if (includeSecond)
            {
                // Custom TimeSpan formats reject unescaped literal characters, so each unit
                // character is escaped with a backslash.
                return timeSpan.ToString(@"dd\天hh\小\时mm\分\钟ss\秒");
            }
            return timeSpan.ToString(@"dd\天hh\小\时mm\分\钟");
        }
        if (timeSpan.TotalHours >= 1)
        {
            if (includeSecond)
            {
                return timeSpan.ToString(@"hh\小\时mm\分\钟ss\秒");
            }
            return timeSpan.ToString(@"hh\小\时mm\分\钟");
        }
        if (timeSpan.TotalMinutes >= 1)
        {
            if (includeSecond)
            {
                return timeSpan.ToString(@"mm\分\钟ss\秒");
            }
            return timeSpan.ToString(@"mm\分\钟");
        }
        // Under a minute only whole seconds show, so 59.9 s prints 59. A negative span also lands
        // here and prints without a sign, so -90 s shows its seconds part as 30.
        return timeSpan.ToString(@"ss\秒");
    }
    /// <summary>
    /// 自动匹配合适单位
    /// </summary>
    /// <param name="timeSpan"></param>
    /// <param name="includeSecond"></param>
    /// <returns></returns>
    public static string ToUnitStringShort(this TimeSpan timeSpan, bool includeSecond = false)
    {
        if (timeSpan.TotalDays >= 1)
        {
            if (includeSecond)
            {
                // The escaped colons give a clock layout, so 1 day 2 h 3 min 4 s prints as 01, the
                // day unit, then 02:03:04.
                return timeSpan.ToString(@"dd\天hh\:mm\:ss");
            }
            return timeSpan.ToString(@"dd\天hh\:mm");
        }
        if (timeSpan.TotalHours >= 1)
        {
            if (includeSecond)
            {
                return timeSpan.ToString(@"hh\:mm\:ss");
            }
            return timeSpan.ToString(@"hh\:mm");
        }
        // Below an hour the short form falls back to the same unit text as ToUnitString.
        if (timeSpan.TotalMinutes >= 1)
        {
            if (includeSecond)
            {
                return timeSpan.ToString(@"mm\分\钟ss\秒");
            }
            return timeSpan.ToString(@"mm\分\钟");
        }
        return timeSpan.ToString(@"ss\秒");
    }
}
