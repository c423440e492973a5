/*
 * A tab control built from three grids: a root with two rows, a strip holding the TabViewItem
 * headers side by side, and a host stacking every item's content in one cell. Any change to
 * TabItems rebuilds the strip and the host. Selection then works only by visibility: the content
 * of the item at SelectedIndex is shown and the rest are hidden. Tapping a header sets
 * SelectedIndex, whose callback updates the IsSelected flags, starts loading a BaseLazyView that
 * is not loaded yet, and raises SelectionChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Control.TabView
{
    /// <summary>
    /// 选项卡视图：标签栏（TabStripPlacement 指定在顶部或底部）加上当前选中项的内容
    /// </summary>
    [ContentProperty(nameof(TabItems))]
    public class TabView : ContentView
    {
        /// <summary>
        /// TwoWay by default. An index outside the items is stored but changes nothing on screen.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(TabView), 0, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((TabView)b).UpdateSelection((int)o, (int)n));

        public static readonly BindableProperty TabStripPlacementProperty =
            BindableProperty.Create(nameof(TabStripPlacement), typeof(TabStripPlacement), typeof(TabView), TabStripPlacement.Top,
                propertyChanged: (b, o, n) => ((TabView)b).UpdateLayout());

        public static readonly BindableProperty TabStripBackgroundViewProperty =
            BindableProperty.Create(nameof(TabStripBackgroundView), typeof(View), typeof(TabView), null,
                propertyChanged: (b, o, n) => ((TabView)b).UpdateTabStrip());

        public static readonly BindableProperty IsTabStripVisibleProperty =
            BindableProperty.Create(nameof(IsTabStripVisible), typeof(bool), typeof(TabView), true,
                propertyChanged: (b, o, n) => ((TabView)b)._tabStrip.IsVisible = (bool)n);

        public static readonly BindableProperty IsSwipeEnabledProperty =
            BindableProperty.Create(nameof(IsSwipeEnabled), typeof(bool), typeof(TabView), true);

        public static readonly BindableProperty IsTabTransitionEnabledProperty =
            BindableProperty.Create(nameof(IsTabTransitionEnabled), typeof(bool), typeof(TabView), true);

        private readonly Grid _root = new Grid { RowSpacing = 0 };
        private readonly Grid _tabStrip = new Grid { ColumnSpacing = 0 };
        /// <summary>
        /// All contents share this single cell; only visibility tells them apart.
        /// </summary>
        private readonly Grid _contentHost = new Grid();

        public TabView()
        {
            // Hooked first, so items added later, including XAML children through the content
            // property, rebuild the view.
            TabItems.CollectionChanged += OnTabItemsChanged;
            _root.Children.Add(_contentHost);
            _root.Children.Add(_tabStrip);
            Content = _root;
            // Sets the row layout for the default Top placement; the placement callback runs only
            // on later changes.
            UpdateLayout();
        }

        public event EventHandler<TabSelectionChangedEventArgs> SelectionChanged;

        public ObservableCollection<TabViewItem> TabItems { get; } = new ObservableCollection<TabViewItem>();

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public TabStripPlacement TabStripPlacement
        {
            get => (TabStripPlacement)GetValue(TabStripPlacementProperty);
            set => SetValue(TabStripPlacementProperty, value);
        }

        public View TabStripBackgroundView
        {
            get => (View)GetValue(TabStripBackgroundViewProperty);
            set => SetValue(TabStripBackgroundViewProperty, value);
        }

        public bool IsTabStripVisible
        {
            get => (bool)GetValue(IsTabStripVisibleProperty);
            set => SetValue(IsTabStripVisibleProperty, value);
        }

        public bool IsSwipeEnabled
        {
            get => (bool)GetValue(IsSwipeEnabledProperty);
            set => SetValue(IsSwipeEnabledProperty, value);
        }

        public bool IsTabTransitionEnabled
        {
            get => (bool)GetValue(IsTabTransitionEnabledProperty);
            set => SetValue(IsTabTransitionEnabledProperty, value);
        }

        private void OnTabItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateTabStrip();
            // The host is refilled from scratch in item order, so the contents of removed items
            // drop out and null contents are skipped.
            _contentHost.Children.Clear();
            foreach (var item in TabItems)
            {
                if (item.CurrentContent != null)
                {
                    _contentHost.Children.Add(item.CurrentContent);
                }
            }
            // Passing the same index as old and new re-applies visibility and lazy loading to the
            // new item set without raising SelectionChanged.
            UpdateSelection(SelectedIndex, SelectedIndex);
        }

        /// <summary>
        /// 标签栏：背景视图铺满整行，每一项占一列，点击即选中
        /// </summary>
        private void UpdateTabStrip()
        {
            _tabStrip.Children.Clear();
            _tabStrip.ColumnDefinitions.Clear();
            foreach (var _ in TabItems)
            {
                // One equal-width column per item.
                _tabStrip.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            }

            if (TabStripBackgroundView != null)
            {
                // The background spans every column, with a minimum of one, and is added before
                // the items so they draw on top of it.
                Grid.SetColumnSpan(TabStripBackgroundView, Math.Max(1, TabItems.Count));
                _tabStrip.Children.Add(TabStripBackgroundView);
            }

            for (var i = 0; i < TabItems.Count; i++)
            {
                var item = TabItems[i];
                Grid.SetColumn(item, i);
                // A tap recognizer is added only to an item without any recognizers, so rebuilding
                // the strip does not stack handlers; an item that brings its own recognizer gets
                // none.
                if (item.GestureRecognizers.Count == 0)
                {
                    var tap = new TapGestureRecognizer();
                    // The index is looked up at tap time, so it stays correct after items are
                    // inserted or reordered.
                    tap.Tapped += (s, e) => SelectedIndex = TabItems.IndexOf(item);
                    item.GestureRecognizers.Add(tap);
                }
                _tabStrip.Children.Add(item);
            }
        }

        private void UpdateLayout()
        {
            _root.RowDefinitions.Clear();
            // Bottom puts the strip in an Auto row under the star-sized content row; every other
            // placement puts the strip above the content.
            if (TabStripPlacement == TabStripPlacement.Bottom)
            {
                _root.RowDefinitions.Add(new RowDefinition(GridLength.Star));
                _root.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
                Grid.SetRow(_contentHost, 0);
                Grid.SetRow(_tabStrip, 1);
            }
            else
            {
                _root.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
                _root.RowDefinitions.Add(new RowDefinition(GridLength.Star));
                Grid.SetRow(_tabStrip, 0);
                Grid.SetRow(_contentHost, 1);
            }
        }

        /// <summary>
        /// 只显示选中项的内容；延迟加载的内容在第一次选中时加载
        /// </summary>
        private void UpdateSelection(int oldIndex, int newIndex)
        {
            // Out-of-range indexes are ignored, and while TabItems is empty every index is. The
            // next collection change re-applies the stored index.
            if (newIndex < 0 || newIndex >= TabItems.Count)
            {
                return;
            }

            for (var i = 0; i < TabItems.Count; i++)
            {
                var item = TabItems[i];
                item.IsSelected = i == newIndex;
                if (item.CurrentContent != null)
                {
                    item.CurrentContent.IsVisible = i == newIndex;
                }
            }

            if (TabItems[newIndex].CurrentContent is BaseLazyView lazyView && !lazyView.IsLoaded)
            {
                // Loading is started without awaiting it. The BaseLazyView must set IsLoaded
                // itself, or loading is started again on the next selection update.
                _ = lazyView.LoadViewAsync();
            }

            if (oldIndex != newIndex)
            {
                SelectionChanged?.Invoke(this, new TabSelectionChangedEventArgs(newIndex));
            }
        }
    }
}
