// Stand-in for Microsoft.AppCenter.Analytics.Analytics. With no App Center service to send to, an
// event is written to the trace listeners (System.Diagnostics.Trace) with its properties.
using System.Diagnostics;

namespace Microsoft.AppCenter.Analytics;

public static class Analytics
{
    public static void TrackEvent(string name, IDictionary<string, string> properties = null)
    {
        var text = properties is null ? string.Empty : string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}"));
        Trace.WriteLine($"[AppCenter] event {name} {text}");
    }
}
