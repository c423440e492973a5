namespace LanvoBex.ShopApp;

/// <summary>
/// Runs one of two actions depending on whether a value passes a check.
/// </summary>
public static class Check
{
    /// <summary>
    /// Calls valid with the value when predicate accepts it, otherwise invalid.
    /// </summary>
    public static void Ensure<T>(T value, Func<T, bool> predicate, Action<T> valid, Action invalid)
    {
        if (predicate(value))
        {
            valid?.Invoke(value);
        }
        else
        {
            invalid?.Invoke();
        }
    }
}
