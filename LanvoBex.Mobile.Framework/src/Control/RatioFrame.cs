/*
 * Sizes a frame from a ratio. On the first size allocation after the ratio is set, it derives
 * HeightRequest from the width, or WidthRequest from the height when the width is zero, and forces
 * a new layout. A flag stops the derivation from repeating until the ratio changes again.
 */
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Control
{
    /// <summary>
    ///     根据比例计算出高度或者宽度
    /// </summary>
    public class RatioFrame : Frame
    {
        public static readonly BindableProperty WidthHeightRatioProperty =
            BindableProperty.Create(nameof(WidthHeightRatio), typeof(double), typeof(RatioFrame));

        /// <summary>
        /// True once the requested size has been derived; a ratio change clears it so the next
        /// allocation recalculates.
        /// </summary>
        private bool _size;

        public double WidthHeightRatio
        {
            get => (double)GetValue(WidthHeightRatioProperty);
            set => SetValue(WidthHeightRatioProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            if (propertyName == WidthHeightRatioProperty.PropertyName)
            {
                _size = false;
                ForceLayout();
            }

            base.OnPropertyChanged(propertyName);
        }


        protected override void OnSizeAllocated(double width, double height)
        {
            // A zero or negative ratio skips derivation. Example: width 200 and ratio 0.5 give
            // HeightRequest 100; with width 0 and height 100 the result is WidthRequest 200. The
            // base method is not called on this pass.
            if (WidthHeightRatio > 0 && !_size)
            {
                if (width > 0)
                {
                    HeightRequest = width * WidthHeightRatio;
                }
                else if (height > 0)
                {
                    WidthRequest = height / WidthHeightRatio;
                }

                _size = true;
                ForceLayout();
            }
            else
            {
                base.OnSizeAllocated(width, height);
            }
        }

        protected override Microsoft.Maui.SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return base.OnMeasure(widthConstraint, heightConstraint);
        }
    }
}
