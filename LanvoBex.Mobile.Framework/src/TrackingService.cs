/*
 * Implements ITrackingService by sending exceptions to the Track extension and named events to
 * EventTrack, so callers depend only on the interface.
 */
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using LanvoBex.Mobile.Core;

namespace LanvoBex.Mobile.Framework;

public class TrackingService : ITrackingService
{
    public void Track(Exception exception, Dictionary<string, string> properties = null)
    {
        // The extension adds keys to the dictionary passed in. The caller name and file it records
        // are this method and this file, not the original caller's.
        exception.Track(properties);
    }

    public void Track(string name, Dictionary<string, object> properties = null)
    {
        EventTrack.New(name)
            .Property(properties)
            .Track();
    }
}
