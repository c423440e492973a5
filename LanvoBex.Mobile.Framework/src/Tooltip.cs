#if ANDROID
using Android.Views;
using Com.Tomergoldst.Tooltips;
#endif
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;

namespace LanvoBex.Mobile.Framework;

/// <summary>
/// Describes a tooltip and shows it next to a MAUI view through the native tooltip library.
/// </summary>
public class Tooltip
{
    public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(3d);

#if ANDROID
    /// <summary>
    /// Unknown enum values fall back to left alignment.
    /// </summary>
    public int NativeTextAlign => TextAlign switch
    {
        TextAlign.AlignStart => ToolTip.GravityLeft,
        TextAlign.AlignCenter => ToolTip.GravityCenter,
        TextAlign.AlignEnd => ToolTip.GravityRight,
        _ => ToolTip.GravityLeft,
    };
    /// <summary>
    /// Unknown values fall back to showing below the view.
    /// </summary>
    public int NativePosition => Position switch
    {
        Position.Left => ToolTip.PositionLeftTo,
        Position.Above => ToolTip.PositionAbove,
        Position.Right => ToolTip.PositionRightTo,
        Position.Below => ToolTip.PositionBelow,
        _ => ToolTip.PositionBelow
    };

    public int NativeArrowAlign => ArrowAlign switch
    {
        ArrowAlign.AlignStart => ToolTip.AlignLeft,
        ArrowAlign.AlignCenter => ToolTip.AlignCenter,
        ArrowAlign.AlignEnd => ToolTip.AlignRight,
        _ => ToolTip.AlignLeft,
    };
#endif

    public Position Position { get; set; }

    public TextAlign TextAlign { get; set; }

    public ArrowAlign ArrowAlign { get; set; }

    public string Message { get; set; }

    public void Show(Microsoft.Maui.Controls.View view)
    {
#if ANDROID
        // Nothing is shown for an unattached view or an empty message.
        if (view?.Handler?.PlatformView is not global::Android.Views.View nativeView ||
            string.IsNullOrEmpty(Message))
        {
            return;
        }
        var manager = new ToolTipsManager();
        // The tooltip is placed in the view's root, so the root must be a ViewGroup or this cast
        // throws.
        var builder = new ToolTip.Builder(nativeView.Context, nativeView, (ViewGroup)nativeView.RootView, Message,
            NativePosition);
        builder.SetGravity(NativeTextAlign);
        builder.SetAlign(NativeArrowAlign);
        builder.SetTextColor((int)global::Android.Graphics.Color.White);
        builder.SetTextSize(12);
        builder.SetBackgroundColor((int)global::Android.Graphics.Color.ParseColor("#cc000000"));
        global::Android.Views.View tipView = manager.Show(builder.Build());
        ViewGroup.LayoutParams lp = tipView.LayoutParameters;
        // Negative widths other than WrapContent, such as MatchParent, are replaced with the
        // measured size so the tip does not stretch.
        if (lp.Width < 0 && lp.Width != ViewGroup.LayoutParams.WrapContent)
        {
            lp.Width = tipView.MeasuredWidth;
            lp.Height = tipView.MeasuredHeight;
            tipView.LayoutParameters = lp;
        }
        // Each call has its own manager, so each tooltip dismisses itself after Duration, 3
        // seconds by default.
        tipView.PostDelayed(() =>
        {
            manager.Dismiss(tipView, true);
        }, (long)Duration.TotalMilliseconds);
#endif
    }
}
