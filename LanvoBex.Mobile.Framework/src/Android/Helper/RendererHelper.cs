/*
 * Android size helpers that convert density-independent units to pixels and read the system status
 * bar height.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.Util;
using Java.Lang;
using Microsoft.Maui.Controls.Platform.Compatibility;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;

namespace LanvoBex.Mobile.Framework.Android.Helper;

public static class RendererHelper
{
    public static float ConvertToPixel(Context context, float valueInDp)
    {
        var metrics = context.Resources.DisplayMetrics;
        // Example: 10 dp on a display density of 3.0 gives 30 px.
        return TypedValue.ApplyDimension(ComplexUnitType.Dip, valueInDp, metrics);
    }


    public static float GetStatusBarHeight(this Context context)
    {
        if (context != null)
        {
            var resourceId = context.ApplicationContext.Resources.GetIdentifier("status_bar_height", "dimen",
                "android");
            if (resourceId > 0) return context.ApplicationContext.Resources.GetDimension(resourceId);
        }

        // Reached for a null context or when the system dimension is not found; otherwise the
        // height above is in pixels.
        return 0f;
    }
}
