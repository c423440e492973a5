namespace LanvoBex.Mobile.Core;

public static class EnumerableExtensions
{
    /// <summary>
    /// Joins the items' text with the separator; one line per item unless another separator is
    /// given.
    /// </summary>
    public static string Splice<T>(this IEnumerable<T> source, string separator = "\r\n")
    {
        return string.Join(separator, source);
    }

    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        foreach (var item in source)
        {
            action(item);
        }
    }

    public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
    {
        return source == null || !source.Any();
    }

    /// <summary>
    /// Runs the action on the first item matching the predicate; nothing happens when none does.
    /// </summary>
    public static void FindOne<T>(this List<T> source, Func<T, bool> predicate, Action<T> action)
    {
        foreach (var item in source)
        {
            if (predicate(item))
            {
                action(item);
                return;
            }
        }
    }

    /// <summary>
    /// Applies the filter only when the condition holds.
    /// </summary>
    public static IEnumerable<T> WhereIf<T>(this IEnumerable<T> source, bool condition, Func<T, bool> predicate)
    {
        return condition ? source.Where(predicate) : source;
    }
}
