namespace LanvoBex.ShopApp;

/// <summary>
/// 字典取值：取不到时用默认值，或取到时才处理
/// </summary>
public static class DictionaryExtensions
{
    /// <summary>
    /// The value under the key, or defaultValue when the key is absent.
    /// </summary>
    public static TValue TryGetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
    {
        return dictionary.TryGetValue(key, out var value) ? value : defaultValue;
    }

    /// <summary>
    /// Calls action with the value under the key; an absent key calls nothing.
    /// </summary>
    public static void TryGetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Action<TValue> action)
    {
        if (dictionary.TryGetValue(key, out var value))
        {
            action(value);
        }
    }
}
