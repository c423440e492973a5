/*
 * A key-value store for settings, with one Get/Set pair per stored type. The overload is picked by
 * the default or value argument: Get("k", 0) reads an int, and Get("k", 0L) reads a long. Remove,
 * Contains and Clear work on keys regardless of type.
 */
namespace LanvoBex.ShopApp;

/// <summary>
/// 偏好设置读写（键值）
/// </summary>
public interface IPreferenceService
{
    int Get(string key, int defaultValue);

    long Get(string key, long defaultValue);

    bool Get(string key, bool defaultValue);

    float Get(string key, float defaultValue);

    string Get(string key, string defaultValue);

    double Get(string key, double defaultValue);

    DateTime Get(string key, DateTime defaultValue);

    void Set(string key, int value);

    void Set(string key, long value);

    void Set(string key, bool value);

    void Set(string key, float value);

    void Set(string key, string value);

    void Set(string key, double value);

    void Set(string key, DateTime value);

    void Remove(string key);

    bool Contains(string key);

    void Clear();
}
