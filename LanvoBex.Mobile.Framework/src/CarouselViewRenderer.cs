/*
 * Hosts an Android ViewPager2 inside a FrameLayout and keeps it in step with a FastCarouselView
 * element in both directions. The renderer listens to the element's PropertyChanged and turns
 * Position, CurrentItem, IsSwipeEnabled and ItemsSource changes into page scrolls, swipe toggling
 * or a new adapter source. The adapter builds each page from the element's ItemTemplate through
 * templated view holders and forwards collection-change events as RecyclerView notifications. A
 * page-change callback writes the selected page back to the element's Position and CurrentItem.
 * The constructor's order matters, because building the native control reads Element.
 */
using System;
using System.Collections;
using System.Linq;
using AndroidX.RecyclerView.Widget;
using Microsoft.Maui.Controls.Handlers.Items;
using Microsoft.Maui.Graphics;
using LanvoBex.Mobile.Framework.Control;
using System.ComponentModel;
using Android.Widget;
using AndroidViewPager = AndroidX.ViewPager2.Widget.ViewPager2;
using Systems = System.Collections;
using DataTemplate = Microsoft.Maui.Controls.DataTemplate;
using Microsoft.Maui.Controls;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;
using LanvoBex.Mobile.Framework.Extensions;
using AndroidX.ViewPager2.Widget;
using System.Collections.Generic;

namespace LanvoBex.Mobile.Framework
{
    public class FastCarouselViewRenderer : FrameLayout
    {
        public FastCarouselViewRenderer(Android.Content.Context context, FastCarouselView element) : base(context)
        {
            // Element is assigned first because CreateNativeControl and UpdateFromPosition both
            // read it.
            Element = element;

            InitElement();

            AddView(Control = CreateNativeControl());

            // Runs after the adapter is attached, so the pager opens on the element's starting
            // Position.
            UpdateFromPosition(Element);
        }

        AndroidViewPager Control { get; }
        CarouselViewAdapter Adapter { get; set; }
        public FastCarouselView Element { get; set; }


        void UpdateFromPosition(FastCarouselView element)
        {
            if (element == null)
                return;

            // A Position outside 0 to count minus one is ignored rather than scrolled to.
            if (element.Position >= 0 && element.Position < element.ItemsSource.Count())
            {
                // The Position changed on the Forms side, update the renderer
                ScrollTo(element.Position);
            }
        }

        void UpdateFromCurrentItem(FastCarouselView element)
        {
            if (element == null)
                return;

            if (element.CurrentItem != null)
            {
                if (element.ItemsSource is IEnumerable<object> items)
                {
                    // Starting from the current Position means no scroll happens when no item
                    // matches.
                    int itemPosition = element.Position;

                    // If the CurrentItem changed on the Forms side, find the Position corresponding to it (if it exists)
                    for (int i = 0; i < items.Count(); i++)
                    {
                        // The loop does not stop at a match, so a duplicate item resolves to its
                        // last index: a match at indexes 1 and 3 gives 3.
                        if (element.CurrentItem == items.ElementAt(i))
                        {
                            itemPosition = i;
                        }
                    }

                    // If we found a new Position, scroll to it
                    if (itemPosition != element.Position)
                    {
                        ScrollTo(itemPosition);
                    }
                }
            }
        }

        void ScrollTo(int position)
        {
            if (Element == null)
                return;

            // The bound is checked against the adapter's count, not the element's list. With no
            // adapter, the nullable comparison is false and nothing scrolls.
            if (position >= 0 && position < Control.Adapter?.ItemCount)
            {
                Control.SetCurrentItem(position, Element.IsScrollAnimated);
            }
        }

        protected AndroidViewPager CreateNativeControl()
        {
            var viewPager = new AndroidViewPager(Context);

            if (Element != null)
            {
                viewPager.UserInputEnabled = Element.IsSwipeEnabled;
                Adapter = new CarouselViewAdapter(Element.ItemsSource, Element.ItemTemplate, Element);
                viewPager.Adapter = Adapter;
            }

            // The callback is registered even when no Element exists, and it returns early in that
            // case.
            viewPager.RegisterOnPageChangeCallback(new CarouselPageChangedCallback(this));

            return viewPager;
        }

        void InitElement()
        {
            // This subscription is removed again in Dispose.
            Element.PropertyChanged += Element_PropertyChanged;
        }

        void Element_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == CarouselView.PositionProperty.PropertyName)
            {
                UpdateFromPosition(Element);
            }
            else if (e.PropertyName == CarouselView.CurrentItemProperty.PropertyName)
            {
                UpdateFromCurrentItem(Element);
            }
            else if (e.PropertyName == CarouselView.IsSwipeEnabledProperty.PropertyName)
            {
                if (Control != null)
                {
                    Control.UserInputEnabled = Element.IsSwipeEnabled;
                }
            }
            else if (e.PropertyName == ItemsView.ItemsSourceProperty.PropertyName)
            {
                // A source that is not IEnumerable<object> becomes null here, and the adapter
                // setter replaces it with an empty list.
                Adapter.ItemsSource = Element.ItemsSource as IEnumerable<object>;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (Element != null)
            {
                Element.PropertyChanged -= Element_PropertyChanged; 
                // Clearing Element makes ScrollTo and the page callback return early after
                // disposal.
                Element = null;
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Supplies ViewPager2 pages from an enumerable source, so counting and indexing walk the
    /// sequence.
    /// </summary>
    class CarouselViewAdapter : RecyclerView.Adapter
    {
        IEnumerable _itemsSource;
        DataTemplate _dataTemplate;
        CarouselView _element;

        /// <summary>
        /// The count is recomputed from the source on every call, so it always reflects the current
        /// list.
        /// </summary>
        public override int ItemCount => _itemsSource.Count();

        internal CarouselViewAdapter(IEnumerable itemsSource, DataTemplate dataTemplate, CarouselView element)
        {
            _dataTemplate = dataTemplate;
            _element = element;

            ItemsSource = itemsSource ?? new List<object>();
        }

        public IEnumerable ItemsSource
        {
            private get => _itemsSource;
            set
            {
                // Null is turned into an empty list, so ItemCount and OnBindViewHolder never see a
                // null source.
                _itemsSource = value ?? new List<object>();

                // Trigger the CollectionView to refresh
                NotifyDataSetChanged();

                // Only observable collections get fine-grained updates; other sources are
                // refreshed only when the property is set again.
                if (value is System.Collections.Specialized.INotifyCollectionChanged incc)
                {
                    incc.CollectionChanged += NotifyCollectionChanged_CollectionChanged;
                }
            }
        }

        private void NotifyCollectionChanged_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // A missing NewItems or OldItems list counts as zero, so those branches send no
            // notification.
            int newCount = e.NewItems?.Count ?? 0;
            int oldCount = e.OldItems?.Count ?? 0;
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    if (newCount > 0)
                    {
                        // Adding two items at index 3 sends NotifyItemRangeInserted(3, 2).
                        NotifyItemRangeInserted(e.NewStartingIndex, newCount);
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    if (oldCount > 0)
                    {
                        NotifyItemRangeRemoved(e.OldStartingIndex, oldCount);
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                    NotifyDataSetChanged();
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                    // A single-item move maps to NotifyItemMoved. Moves of several items fall back
                    // to a full refresh.
                    if (oldCount == 1 && newCount == 1)
                    {
                        NotifyItemMoved(e.OldStartingIndex, e.NewStartingIndex);
                    }
                    else
                        NotifyDataSetChanged();
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                default:
                    NotifyDataSetChanged();
                    break;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is TemplatedItemViewHolder itemViewHolder)
            {
                // ElementAt walks the source up to the given position to find the item bound to
                // this page.
                itemViewHolder.Bind(_itemsSource.ElementAt(position), _element, null);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // ViewPager2 requires each page to fill it, hence MatchParent in both dimensions.
            var viewHolder = new ItemContentView(parent.Context)
            {
                LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
            };

            return new TemplatedItemViewHolder(viewHolder, _dataTemplate, false);
        }
    }

    /// <summary>
    /// Carries page selections made on the Android side back to the element.
    /// </summary>
    class CarouselPageChangedCallback : ViewPager2.OnPageChangeCallback
    {
        FastCarouselViewRenderer _renderer;

        public CarouselPageChangedCallback(FastCarouselViewRenderer renderer)
        {
            _renderer = renderer;
        }

        public override void OnPageSelected(int position)
        {
            base.OnPageSelected(position);

            // The Position changed on the Android side, update the Forms element
            if (_renderer.Element == null)
                return;

            if (_renderer.Element.ItemsSource is IEnumerable<object> items)
            {
                // Guards against a position past the element's list, since the pager counts
                // through the adapter.
                if (position < items.Count())
                {
                    // Each property is written only when it differs, which avoids redundant change
                    // notifications that would run back through Element_PropertyChanged.
                    if (position != _renderer.Element.Position)
                    {
                        _renderer.Element.SetValueFromRenderer(CarouselView.PositionProperty, position);
                    }

                    var currentItem = items.ElementAt(position);
                    // This is a reference comparison on object, so an equal but distinct item
                    // still counts as a change.
                    if (currentItem != _renderer.Element.CurrentItem)
                    {
                        _renderer.Element.SetValueFromRenderer(CarouselView.CurrentItemProperty, currentItem);
                    }
                }
            }
        }
    }
}
