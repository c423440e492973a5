// Stand-in: the phone's preferences store (shared preferences), kept as one JSON file in AppData.
using System.Globalization;
using System.Text.Json;

namespace LanvoBex.MauiHost;

/// <summary>
/// Keeps all shared stores in memory under one lock and rewrites the whole JSON file after each
/// change. Values are stored as invariant strings, a DateTime in its binary form. Unlike MAUI,
/// which throws for unsupported types, this accepts any value Convert can turn into a string.
/// </summary>
sealed class HostPreferences : IPreferences
{
    readonly string _file;
    readonly Dictionary<string, Dictionary<string, string>> _stores;

    public HostPreferences(string file)
    {
        _file = file;
        _stores = File.Exists(file)
            ? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(file))
            : new Dictionary<string, Dictionary<string, string>>();
    }

    public bool ContainsKey(string key, string sharedName = null)
    {
        lock (_stores)
            return Store(sharedName).ContainsKey(key);
    }

    public void Remove(string key, string sharedName = null)
    {
        lock (_stores)
        {
            if (Store(sharedName).Remove(key))
                Save();
        }
    }

    public void Clear(string sharedName = null)
    {
        lock (_stores)
        {
            Store(sharedName).Clear();
            Save();
        }
    }

    public void Set<T>(string key, T value, string sharedName = null)
    {
        lock (_stores)
        {
            // As on the phone, setting null removes the key.
            if (value == null)
                Store(sharedName).Remove(key);
            else
                Store(sharedName)[key] = value switch
                {
                    DateTime d => d.ToBinary().ToString(CultureInfo.InvariantCulture),
                    DateTimeOffset o => o.ToString("O", CultureInfo.InvariantCulture),
                    _ => Convert.ToString(value, CultureInfo.InvariantCulture),
                };
            Save();
        }
    }

    public T Get<T>(string key, T defaultValue, string sharedName = null)
    {
        string text;
        lock (_stores)
        {
            if (!Store(sharedName).TryGetValue(key, out text))
                return defaultValue;
        }

        var type = typeof(T);
        object value = type == typeof(DateTime) ? DateTime.FromBinary(long.Parse(text, CultureInfo.InvariantCulture))
            : type == typeof(DateTimeOffset) ? DateTimeOffset.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
            : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        return (T)value;
    }

    Dictionary<string, string> Store(string sharedName)
    {
        var name = sharedName ?? string.Empty;
        if (!_stores.TryGetValue(name, out var store))
            _stores[name] = store = new Dictionary<string, string>();
        return store;
    }

    // Written beside the file, then moved over it, so a reader never sees a half-written file.
    void Save()
    {
        File.WriteAllText(_file + ".tmp", JsonSerializer.Serialize(_stores));
        File.Move(_file + ".tmp", _file, true);
    }
}
