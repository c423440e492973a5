/*
 * Turns the Android TextView behind a Label into a single-line marquee that repeats without end.
 * Marquee text only scrolls while its view has focus, so focus is requested when a new element
 * attaches and again whenever Text changes.
 */
using System;
using Android.Content;
using Android.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Microsoft.Maui.Controls.Handlers;

namespace LanvoBex.Mobile.Framework
{
    public class MarqueeLabelRenderer : LabelRenderer
    {
        public MarqueeLabelRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                EnsureMarqueeEnable();
            }
        }

        private void EnsureMarqueeEnable()
        {
            // With no native view yet, nothing can be configured, and the method simply returns.
            if (Control == null)
                return;

            Control.Ellipsize = global::Android.Text.TextUtils.TruncateAt.Marquee;
            Control.Focusable = true;
            Control.FocusableInTouchMode = true;
            Control.SetSingleLine(true);
            // A limit of -1 makes the marquee repeat indefinitely.
            Control.SetMarqueeRepeatLimit(-1);
            Control.RequestFocus();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // New text can restart the marquee, so focus is requested again to keep it scrolling.
            if (string.Equals(e.PropertyName, Label.TextProperty.PropertyName))
            {
                if (Control != null)
                {
                    Control.RequestFocus();
                }
            }
        }
    }
}
