/*
 * Extends CollectionView so that a vertical grid sizes its own height to fit all rows, and lets
 * subscribers decide whether a long press starts a drag and whether two positions may swap. Height
 * is recomputed whenever the view's size changes or the bound collection raises CollectionChanged.
 * The subscription to the collection is made in the constructor and again each time ItemsSource
 * changes. CanMove and MovingEnable raise their events synchronously and read the answer the
 * handlers write back into the event args.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace LanvoBex.Mobile.Framework.Control
{
    public class PhotoCollectionView : CollectionView
    {
        public PhotoCollectionView()
        {
            SizeChanged += OnSizeChanged;
            // ItemsSource is normally still unset during construction; later assignments are
            // subscribed in OnPropertyChanged.
            if (ItemsSource is INotifyCollectionChanged coll)
            {
                coll.CollectionChanged += Changed_CollectionChanged;
            }
        }

        void OnSizeChanged(object sender, EventArgs e)
        {
            FitHeightToRows();
        }

        /// <summary>
        /// Only acts when the source is an ICollection and the layout is a vertical
        /// GridItemsLayout; in every other case the height requests are left as they are.
        /// </summary>
        void FitHeightToRows()
        {
            if (ItemsSource is ICollection source
                && ItemsLayout is GridItemsLayout layout
                && layout.Orientation == ItemsLayoutOrientation.Vertical)
            {
                // Caps the width used at the main display's reported width.
                var width = Math.Min(Width,DeviceDisplay.Current.MainDisplayInfo.Width);
                // Square cell size: the width minus the gaps between Span columns, shared equally.
                // Example: width 360, Span 3, spacing 10 gives (360 - 30 + 10) / 3 = 113.3.
                var size = (width - layout.Span * layout.HorizontalItemSpacing + layout.HorizontalItemSpacing) / (layout.Span);
                var itemCount = source.Count;
                // Ceiling division: 7 items with Span 3 give remainder 1 and quotient 2, so 3
                // rows.
                var rows = itemCount % layout.Span;
                var totalRows = itemCount / layout.Span;
                if (rows > 0)
                {
                    totalRows += 1;
                }
                // Each row adds one vertical gap; with the example above, (113.3 + 10) * 3 is
                // about 370. Setting both requests pins the height.
                var height = (size + layout.VerticalItemSpacing) * totalRows;
                HeightRequest = height;
                MaximumHeightRequest = height;
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
        }

        public event EventHandler<PhotoLongPressArg> LongPressed;
        public event EventHandler<PhotoMovingArg> Moving;

        /// <summary>
        /// Raises LongPressed synchronously and returns the IsBeginMove a handler set; without
        /// subscribers a drag is never allowed.
        /// </summary>
        public bool CanMove(int pendDragPosition)
        {
            if (LongPressed != null)
            {
                var args = new PhotoLongPressArg(pendDragPosition);
                LongPressed(this, args);
                return args.IsBeginMove;
            }

            return false;
        }

        /// <summary>
        /// Same pattern as CanMove: returns IsExchangeEnabled from the handlers, or false when
        /// nobody listens to Moving.
        /// </summary>
        public bool MovingEnable(int sourcePosition, int toPosition)
        {
            if (Moving != null)
            {
                var args = new PhotoMovingArg(sourcePosition, toPosition);
                Moving(this, args);
                return args.IsExchangeEnabled;
            }

            return false;
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Subscribes to each newly assigned collection so its changes refit the height.
            if (nameof(ItemsSource).Equals(propertyName))
            {
                if (ItemsSource is INotifyCollectionChanged coll)
                {
                    coll.CollectionChanged += Changed_CollectionChanged;
                }
            }
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return base.OnMeasure(widthConstraint, heightConstraint);
        }

        private void Changed_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            FitHeightToRows();
        }
    }


    /// <summary>
    /// A handler sets IsBeginMove to true to let the item at Position start moving.
    /// </summary>
    public class PhotoLongPressArg : EventArgs
    {
        public PhotoLongPressArg(int position)
        {
            Position = position;
        }

        public int Position { get; }

        public bool IsBeginMove { get; set; }
    }

    /// <summary>
    /// A handler sets IsExchangeEnabled to true to allow the item at FromPosition to move to
    /// ToPosition.
    /// </summary>
    public class PhotoMovingArg : EventArgs
    {
        public PhotoMovingArg(int from, int to)
        {
            FromPosition = @from;
            ToPosition = to;
        }

        public int FromPosition { get; }
        public int ToPosition { get; }
        public bool IsExchangeEnabled { get; set; }
    }
}
