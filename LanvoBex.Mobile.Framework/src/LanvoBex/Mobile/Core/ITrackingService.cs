namespace LanvoBex.Mobile.Core;

/// <summary>
/// Reports errors and named events (implemented by LanvoBex.Mobile.Framework.TrackingService).
/// </summary>
public interface ITrackingService
{
    void Track(Exception exception, Dictionary<string, string> properties = null);

    void Track(string name, Dictionary<string, object> properties = null);
}
