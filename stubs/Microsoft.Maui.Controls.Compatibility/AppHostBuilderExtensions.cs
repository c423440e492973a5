// Stand-in for the Microsoft.Maui.Controls.Compatibility package's UseMauiCompatibility: it turns on
// MAUI's own compatibility switch, without which the legacy layouts (RelativeLayout, ...) refuse to
// be created.
using System.Reflection;

namespace Microsoft.Maui.Controls.Compatibility.Hosting;

public static class AppHostBuilderExtensions
{
    public static MauiAppBuilder UseMauiCompatibility(this MauiAppBuilder builder)
    {
        // MAUI keeps the switch internal: the compatibility package is the one that sets it.
        typeof(Application).Assembly.GetType("Microsoft.Maui.Controls.Hosting.CompatibilityCheck")!
            .GetMethod("UseCompatibility", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(null, null);
        return builder;
    }
}
