using Android.App;
using Android.OS;
using Android.Views;
using Microsoft.Maui.ApplicationModel;
using Android.Content.Res;
using Android.Graphics;

namespace LanvoBex.Mobile.Framework;

/// <summary>
/// Status bar, font scale, UI-thread dispatch and airplane-mode helpers for the current activity.
/// </summary>
public class PlatformService : IPlatformService
{
    private int _statusBarHeight;
    private readonly WindowManagerFlags _originalFlags;
    private readonly Handler _handler = new(Looper.MainLooper);
    public PlatformService()
    {
        var activity = Platform.CurrentActivity;
        // Captures the window flags of the activity current at construction; ShowStatusBar
        // restores exactly these.
        _originalFlags = activity.Window.Attributes.Flags;
    }

    public int StatusBarHeight
    {
        get
        {
            // A zero height is cached as unknown, so the resource lookup repeats until it finds a
            // positive value.
            if (_statusBarHeight <= 0)
            {
                int resourceId = global::Android.App.Application.Context.Resources.GetIdentifier("status_bar_height", "dimen", "android");
                if (resourceId > 0)
                {
                    _statusBarHeight = global::Android.App.Application.Context.Resources.GetDimensionPixelSize(resourceId);
                }
                return _statusBarHeight;
            }
            return _statusBarHeight;
        }
    }

    public double FontScalingFactor => global::Android.App.Application.Context.Resources?.Configuration?.FontScale ?? 1;

    public void DispatchAsync(Action action)
    {
        // Posts to the main looper, so the action runs later on the UI thread even when called
        // from it.
        _handler.Post(action);
    }

    public string GetAirplaneModeStatus()
    {
        // Returns the settings key name, not whether airplane mode is on.
        return global::Android.Provider.Settings.Global.AirplaneModeOn;
    }

    public void HideStatusBar()
    {
        var activity = Platform.CurrentActivity;
        var lp = activity.Window.Attributes;
        lp.Flags = lp.Flags | WindowManagerFlags.Fullscreen;
        activity.Window.DecorView.SetPadding(0, 0, 0, 0);
        // Cutout modes exist only from Android 9 (API 28).
        if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
        {
            lp.LayoutInDisplayCutoutMode = LayoutInDisplayCutoutMode.ShortEdges;
            //By default, the system adds additional spacing that insets your window from the display cutout.
            //When using the default mode, the height of the system status bar defines the height of the area that the cutout can occupy
            //When Android 10 (API level 29) or higher, in portrait both cutout modes seem to be working the same, compared to Android 9 (API level 28).
            //on Android 10 (API level 29) or higher, on landscape, display cutout area below the system bars inherits the color, remaining inaccessible to your app
        }
        activity.Window.SetNavigationBarColor(global::Android.Graphics.Color.Transparent);
        // Attribute changes take effect only when assigned back to the window.
        activity.Window.Attributes = lp;
    }

    public void ShowStatusBar()
    {
        var activity = Platform.CurrentActivity;
        var lp = activity.Window.Attributes;
        // Replaces all current flags, so any flag set after construction is lost too.
        lp.Flags = _originalFlags;
        activity.Window.Attributes = lp;
        activity.ActionBar?.Show();
    }
}
