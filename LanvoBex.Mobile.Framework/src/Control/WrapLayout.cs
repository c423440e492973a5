/*
 * Places children left to right and starts a new row when the next child would pass the available
 * width. A nested layout manager runs one pass, Place, twice. During Measure it measures each
 * child and only sums sizes; during Arrange it reuses each child's DesiredSize and positions the
 * child. Both passes add the layout's Padding around the result.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace LanvoBex.Mobile.Framework.Control
{
    /// <summary>
    /// 流式布局：子项从左到右排列，一行放不下时换行；ColumnSpacing 为同行间距，RowSpacing 为行距
    /// </summary>
    public class WrapLayout : Layout
    {
        /// <summary>
        /// A change to either spacing invalidates the measure, so rows are recomputed.
        /// </summary>
        public static readonly BindableProperty RowSpacingProperty =
            BindableProperty.Create(nameof(RowSpacing), typeof(double), typeof(WrapLayout), 0d,
                propertyChanged: (b, o, n) => ((WrapLayout)b).InvalidateMeasure());

        public static readonly BindableProperty ColumnSpacingProperty =
            BindableProperty.Create(nameof(ColumnSpacing), typeof(double), typeof(WrapLayout), 0d,
                propertyChanged: (b, o, n) => ((WrapLayout)b).InvalidateMeasure());

        public double RowSpacing
        {
            get => (double)GetValue(RowSpacingProperty);
            set => SetValue(RowSpacingProperty, value);
        }

        public double ColumnSpacing
        {
            get => (double)GetValue(ColumnSpacingProperty);
            set => SetValue(ColumnSpacingProperty, value);
        }

        protected override ILayoutManager CreateLayoutManager() => new WrapLayoutManager(this);

        private class WrapLayoutManager : LayoutManager
        {
            private readonly WrapLayout _layout;

            public WrapLayoutManager(WrapLayout layout) : base(layout)
            {
                _layout = layout;
            }

            public override Size Measure(double widthConstraint, double heightConstraint)
            {
                var padding = _layout.Padding;
                // The padding is taken off the width before wrapping and added back to the
                // reported size.
                var size = Place(widthConstraint - padding.HorizontalThickness, heightConstraint, null);
                return new Size(size.Width + padding.HorizontalThickness, size.Height + padding.VerticalThickness);
            }

            public override Size ArrangeChildren(Rect bounds)
            {
                var padding = _layout.Padding;
                var size = Place(bounds.Width - padding.HorizontalThickness, bounds.Height,
                    new Point(bounds.X + padding.Left, bounds.Y + padding.Top));
                return new Size(size.Width + padding.HorizontalThickness, size.Height + padding.VerticalThickness);
            }

            /// <summary>
            /// 计算（origin 不为 null 时同时摆放）各子项的位置，返回占用的大小
            /// </summary>
            private Size Place(double width, double height, Point? origin)
            {
                double x = 0, y = 0, rowHeight = 0, usedWidth = 0;
                foreach (var child in _layout)
                {
                    // Collapsed children take no space; hidden ones still do.
                    if (child.Visibility == Visibility.Collapsed)
                    {
                        continue;
                    }

                    // Arrange relies on the DesiredSize from the preceding Measure, so both passes
                    // wrap at the same points when the widths match.
                    var measured = origin == null ? child.Measure(width, double.PositiveInfinity) : child.DesiredSize;
                    // The x > 0 test keeps the first child of each row in place even when it is
                    // wider than the row. Example: width 100, ColumnSpacing 10, three children 40
                    // wide: they sit at x 0 and 50, and the third wraps because 100 + 40 > 100.
                    if (x > 0 && x + measured.Width > width)
                    {
                        x = 0;
                        y += rowHeight + _layout.RowSpacing;
                        rowHeight = 0;
                    }

                    if (origin is Point o)
                    {
                        child.Arrange(new Rect(o.X + x, o.Y + y, measured.Width, measured.Height));
                    }

                    x += measured.Width + _layout.ColumnSpacing;
                    // Trailing spacing is left out, so the widest row in that example counts as
                    // 90.
                    usedWidth = Math.Max(usedWidth, x - _layout.ColumnSpacing);
                    rowHeight = Math.Max(rowHeight, measured.Height);
                }

                // The last row adds its height with no trailing RowSpacing; with no visible
                // children the size is zero.
                return new Size(usedWidth, y + rowHeight);
            }
        }
    }
}
