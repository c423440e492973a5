/*
 * Builds a named analytics event through a fluent chain and sends it to App Center Analytics. New
 * creates the builder, the Property overloads and the With and Json helpers add string values to
 * one dictionary, and Track sends the name with everything collected so far. Property and Track
 * swallow their own exceptions, so a bad value or a failed send does not reach the caller.
 */
using Microsoft.AppCenter.Analytics;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Newtonsoft.Json;
using LanvoBex.Mobile.Core;

namespace LanvoBex.Mobile.Framework;

public sealed class EventTrack
{
    private Dictionary<string, string> Properties { get; } = new();

    private EventTrack(string name)
    {
        Name = name;
    }

    private string Name { get; }

    /// <summary>
    /// Blank names are ignored, and a later value for the same name replaces the earlier one.
    /// Non-strings are stored through ToString. A null value throws inside the try and is skipped,
    /// so its key stays absent.
    /// </summary>
    public EventTrack Property(string name, object value)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            return this;
        }
        try
        {
            if (value is string str)
            {
                Properties[name] = str;
            }
            else
            {
                Properties[name] = value.ToString();
            }
        }
        catch
        {
        }
        return this;
    }

    public EventTrack Property(KeyValuePair<string, object> item)
    {
        return Property(item.Key, item.Value);
    }

    public EventTrack Property(IDictionary<string, object> items)
    {
        if (items != null)
        {
            foreach (var (name, value) in items)
            {
                Property(name, value);
            }
        }
        return this;
    }

    public EventTrack WithDeviceInfo()
    {
        return Property("Idiom", DeviceInfo.Idiom)
            .Property("Manufacturer", DeviceInfo.Manufacturer)
            .Property("DeviceName", DeviceInfo.Name)
            .Property("DeviceModel", DeviceInfo.Model)
            .Property("DeviceType", DeviceInfo.DeviceType);
    }

    public EventTrack WithNetworkAccess()
    {
        return Property("NetworkAccess", Connectivity.NetworkAccess)
            .Property("ConnectionProfiles", Connectivity.ConnectionProfiles?.Splice(","));
    }

    public EventTrack WithNetworkAccess(NetworkAccess connectivity, IEnumerable<ConnectionProfile> profiles)
    {
        return Property("NetworkAccess", connectivity)
            .Property("ConnectionProfiles", profiles?.Splice(","));
    }

    /// <summary>
    /// Stores the whole value as a single JSON string property. Serialization exceptions are not
    /// caught here.
    /// </summary>
    public EventTrack Json(string name, object value)
    {
        var json = JsonConvert.SerializeObject(value);
        return Property(name, json);
    }

    public static EventTrack New(string name)
    {
        return new EventTrack(name);
    }

    /// <summary>
    /// Each call sends the property set as it stands at that moment.
    /// </summary>
    public void Track()
    {
        try
        {
            Analytics.TrackEvent(Name, Properties);
        }
        catch
        {
        }
    }
}
