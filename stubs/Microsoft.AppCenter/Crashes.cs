// Stand-in for Microsoft.AppCenter.Crashes.Crashes. With no App Center service to send to, a handled
// error is written to the trace listeners (System.Diagnostics.Trace) with its properties.
using System.Diagnostics;

namespace Microsoft.AppCenter.Crashes;

public static class Crashes
{
    public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
    {
        ArgumentNullException.ThrowIfNull(exception);
        var text = properties is null ? string.Empty : string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}"));
        Trace.WriteLine($"[AppCenter] error {exception.GetType().Name}: {exception.Message} {text}");
    }
}
