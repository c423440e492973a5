#if ANDROID
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Widget;
#endif

using Microsoft.Maui.Controls;
#if ANDROID
using Microsoft.Maui.Controls.Handlers.Compatibility;

using TextView = Android.Widget.TextView;
#endif

namespace LanvoBex.Mobile.Framework.Control
{
    /// <summary>
    /// A TextView scrolls as a marquee only when it is single-line, focusable and focused.
    /// </summary>
    public class MarqueeLabel : Label
    {
        protected override void OnHandlerChanged()
        {
            base.OnHandlerChanged();
            EnableMarquee();
        }

        private void EnableMarquee()
        {
            if (Handler?.PlatformView == null)
                return;
#if ANDROID
            if (Handler?.PlatformView is TextView tv)
            {
                tv.Ellipsize = TextUtils.TruncateAt.Marquee;
                tv.Focusable = true;
                tv.FocusableInTouchMode = true;
                tv.SetSingleLine(true);
                // A limit of -1 repeats the scrolling indefinitely.
                tv.SetMarqueeRepeatLimit(-1);
                tv.RequestFocus();
            }
#endif
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Focus is requested again on text changes so the marquee keeps running with the new
            // text.
            if (propertyName == Label.TextProperty.PropertyName)
            {
#if ANDROID
                (Handler?.PlatformView as TextView)?.RequestFocus();
#endif
            }
        }
    }

}
