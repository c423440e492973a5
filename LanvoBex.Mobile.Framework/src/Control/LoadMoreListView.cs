/*
 * Adds paging to a ListView through a footer whose look follows LoadMoreStatus. Setting the list's
 * LoadMoreStatus goes through OnPropertyChanged into the private LoadMoreView, whose setter
 * switches which footer child is visible and runs LoadMoreCommand or LoadMoreReloadingCommand. The
 * list moves the status to LOADING itself when the last item appears. The footer buttons write
 * LOADING or RELOADING back into the list's property, so most changes take the same route.
 * LoadMoreEnable swaps the footer between the load-more view and an empty one, and starting a
 * refresh turns END back into IDLE.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Input;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;



using Button = Microsoft.Maui.Controls.Button;
using PlatformConfiguration = Microsoft.Maui.Controls.PlatformConfiguration;

namespace LanvoBex.Mobile.Framework.Control
{
    public class LoadMoreListView : ListView
    {
        public static readonly BindableProperty LoadMoreCommandProperty =
               BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(LoadMoreListView), null, BindingMode.OneWay);

        public static readonly BindableProperty LoadMoreEnableProperty =
               BindableProperty.Create(nameof(LoadMoreEnable), typeof(bool), typeof(LoadMoreListView), null, BindingMode.TwoWay);

        /// <summary>
        /// TwoWay, so the LOADING and IDLE values that the list sets itself flow back to a bound
        /// source.
        /// </summary>
        public static readonly BindableProperty LoadMoreStatusProperty =
               BindableProperty.Create(nameof(LoadMoreStatus), typeof(LoadMoreStatus), typeof(LoadMoreListView), null, BindingMode.TwoWay);

        public static readonly BindableProperty LoadMoreReloadingCommandProperty =
               BindableProperty.Create(nameof(LoadMoreReloadingCommand), typeof(ICommand), typeof(LoadMoreListView), null, BindingMode.OneWay);

        /// <summary>
        /// Created once per list and reused as the footer whenever paging is enabled.
        /// </summary>
        private LoadMoreView loadMoreView;
        /// <summary>
        /// Zero-height footer used while paging is disabled.
        /// </summary>
        private BoxView emptyFooter;

        public LoadMoreListView() : this(ListViewCachingStrategy.RecycleElement)
        {
            // Row animations on iOS are turned off only for lists made with this parameterless
            // constructor.
            PlatformConfiguration.iOSSpecific.ListView.SetRowAnimationsEnabled(this, false);
        }
        /// <summary>
        /// Casts the number straight to ListViewCachingStrategy.
        /// </summary>
        public LoadMoreListView(int cachingStrategy) : this((ListViewCachingStrategy)cachingStrategy) { }
        public LoadMoreListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy)
        {
            // The footer view must exist before ChangeLoadMoreEnable assigns Footer. Its
            // constructor copies the list's LoadMoreStatus, which at this point is still the
            // property default.
            loadMoreView = new LoadMoreView(this);
            emptyFooter = new BoxView();
            emptyFooter.HeightRequest = 0;
            ChangeLoadMoreEnable();
            Init();
        }

        public ICommand LoadMoreCommand
        {
            get { return (ICommand)GetValue(LoadMoreCommandProperty); }
            set { SetValue(LoadMoreCommandProperty, value); }
        }

        public ICommand LoadMoreReloadingCommand
        {
            get { return (ICommand)GetValue(LoadMoreReloadingCommandProperty); }
            set { SetValue(LoadMoreReloadingCommandProperty, value); }
        }

        public bool LoadMoreEnable
        {
            get { return (bool)GetValue(LoadMoreEnableProperty); }
            set { SetValue(LoadMoreEnableProperty, value); }
        }

        public LoadMoreStatus LoadMoreStatus
        {
            get { return (LoadMoreStatus)GetValue(LoadMoreStatusProperty); }
            set { SetValue(LoadMoreStatusProperty, value); }
        }

        /// <summary>
        /// Updates only the footer, not the bindable LoadMoreStatus. The list's own status and any
        /// binding keep their previous value while the retry button shows.
        /// </summary>
        public void SetLoadMoreFail()
        {
            loadMoreView.LoadMoreStatus = LoadMoreStatus.FAIL;
        }

        private void Init()
        {
            ItemAppearing += OnItemAppearing;
        }

        /// <summary>
        /// Reacts by property name after the base call, so setting this class's bindable properties
        /// drives the footer updates below.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (string.Equals("LoadMoreEnable", propertyName))
            {
                ChangeLoadMoreEnable();
            }
            else if (string.Equals("LoadMoreStatus", propertyName))
            {
                // Keeps the footer in step with the list's status. This is how list-level status
                // changes reach the footer commands.
                loadMoreView.LoadMoreStatus = LoadMoreStatus;
            }
            else if (string.Equals("ItemsSource", propertyName))
            {
                // Each new source that raises collection changes gets the handler attached.
                if (ItemsSource is INotifyCollectionChanged notifyCollection)
                {
                    notifyCollection.CollectionChanged += OnCollectionChanged;
                }
            }
            else if (string.Equals("IsRefreshing", propertyName))
            {
                if (this.IsRefreshing)
                {
                    // Starting a refresh after paging has reached END makes paging available
                    // again, but only while paging is enabled.
                    if (LoadMoreStatus == LoadMoreStatus.END && LoadMoreEnable)
                    {
                        LoadMoreStatus = LoadMoreStatus.IDLE;
                    }
                }
            }
        }

        /// <summary>
        /// Called from the constructor and on every LoadMoreEnable change.
        /// </summary>
        private void ChangeLoadMoreEnable()
        {
            if (LoadMoreEnable)
            {
                Footer = loadMoreView;
            }
            else
            {
                Footer = emptyFooter;
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs changedAction)
        {
        }

        /// <summary>
        /// Works out the flat position of the appearing item and starts loading when it is the last
        /// one. With grouping on, each group that is an IList counts as a header followed by its
        /// items. Example: groups g1[x,y] and g2[z] give totalCount 2+2+1=5 and the order
        /// g1,x,y,g2,z; when z appears, lastItemIndex stops at 4 and 4 == 5-1, so paging starts.
        /// Without grouping, in [a,b,c] only c gives index 2 == 3-1.
        /// </summary>
        private void OnItemAppearing(object sender, ItemVisibilityEventArgs itemVisibility)
        {
            if (ItemsSource is ICollection collection && LoadMoreEnable && collection.Count > 0)
            {
                var found = false;
                var totalCount = collection.Count;
                var lastItemIndex = -1;
                var foundLastItem = false;
                foreach (object item in collection)
                {
                    if (!foundLastItem)
                    {
                        // The index stops growing once the item is found, so it holds the item's
                        // position. The loop still runs to the end to finish totalCount.
                        lastItemIndex++;
                    }
                    // Items are compared with object.Equals, so value-type items match too.
                    if (Equals(item, itemVisibility.Item))
                    {
                        foundLastItem = true;
                    }

                    if (!IsGroupingEnabled)
                    {
                        continue;
                    }

                    if (item is not IList items)
                    {
                        continue;
                    }

                    totalCount += items.Count;
                    foreach (var innerItem in items)
                    {
                        if (!foundLastItem)
                        {
                            lastItemIndex++;
                        }
                        if (Equals(innerItem, itemVisibility.Item))
                        {
                            foundLastItem = true;
                        }
                    }
                }

                // An item that is not in the collection never counts as last, even though the
                // index then reaches the end.
                found = foundLastItem && lastItemIndex == totalCount - 1;

                // Only IDLE moves to LOADING, so items that reappear while a load is running do
                // not fire the command again.
                if (LoadMoreEnable && found && LoadMoreStatus == LoadMoreStatus.IDLE)
                {
                    Debug.WriteLine("OnItemAppearing: loadmore");
                    LoadMoreStatus = LoadMoreStatus.LOADING;
                }
            }
        }

        /// <summary>
        /// Footer with four children that share one grid cell; each named status leaves exactly one
        /// of them visible.
        /// </summary>
        class LoadMoreView : Grid
        {
            /// <summary>
            /// Stored status. The LOADING case reads it before it is overwritten at the end of the
            /// setter.
            /// </summary>
            private LoadMoreStatus loadMoreStatus = LoadMoreStatus.IDLE;
            private StackLayout loadingView;
            private Button labelStatus;
            private Button failButton;
            private LoadMoreListView element;
            private StackLayout noMoreView;

            public LoadMoreStatus LoadMoreStatus
            {
                get
                {
                    return loadMoreStatus;
                }
                set
                {
                    // Runs on every assignment, even when the value is unchanged, so assigning
                    // RELOADING twice runs the reloading command twice.
                    switch (value)
                    {
                        case LoadMoreStatus.IDLE:
                            labelStatus.Text = "加载更多...";
                            labelStatus.IsVisible = true;
                            loadingView.IsVisible = false;
                            failButton.IsVisible = false;
                            noMoreView.IsVisible = false;
                            break;
                        case LoadMoreStatus.LOADING:
                            // LOADING is accepted only after IDLE. From any other status the
                            // setter returns before storing the value, so the footer and the
                            // stored status stay as they were.
                            if (LoadMoreStatus == LoadMoreStatus.IDLE)
                            {
                                labelStatus.IsVisible = false;
                                loadingView.IsVisible = true;
                                failButton.IsVisible = false;
                                noMoreView.IsVisible = false;
                                element?.LoadMoreCommand?.Execute(null);
                            }
                            else return;
                            break;
                        case LoadMoreStatus.RELOADING:
                            labelStatus.IsVisible = false;
                            loadingView.IsVisible = true;
                            failButton.IsVisible = false;
                            noMoreView.IsVisible = false;
                            // RELOADING has no guard and runs the reloading command from any
                            // status.
                            element?.LoadMoreReloadingCommand?.Execute(null);
                            break;
                        case LoadMoreStatus.FAIL:
                            labelStatus.IsVisible = false;
                            loadingView.IsVisible = false;
                            failButton.IsVisible = true;
                            noMoreView.IsVisible = false;
                            break;
                        case LoadMoreStatus.END:
                            labelStatus.IsVisible = false;
                            loadingView.IsVisible = false;
                            noMoreView.IsVisible = true;
                            failButton.IsVisible = false;
                            break;
                        // Other values change no visibility but are still stored.
                        default:
                            break;
                    }
                    loadMoreStatus = value;
                    Debug.WriteLine("Loadmore status changed:" + loadMoreStatus.ToString());
                }
            }

            public LoadMoreView(LoadMoreListView element)
            {
                this.element = element;
                // Children are added without a row or column, so they all sit in cell 0,0 and
                // overlap.
                this.Padding = new Thickness(10, 12, 10, 12);

                loadingView = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center };
                loadingView.Children.Add(new ActivityIndicator { IsRunning = true, HorizontalOptions = LayoutOptions.Center, WidthRequest = 20, HeightRequest = 36 });
                loadingView.Children.Add(new Label
                {
                    Text = "正在加载...",
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.Center
                });

                // Tapping the idle text asks the list to start loading.
                labelStatus = new Button { HorizontalOptions = LayoutOptions.Center, BackgroundColor = Colors.Transparent, Text = "加载更多...", Command = LoadingViewClick };

                this.Children.Add(loadingView);
                this.Children.Add(labelStatus);

                failButton = new Button { BackgroundColor = Colors.Transparent, Text = "加载失败，点击重试", HorizontalOptions = LayoutOptions.Center };
                failButton.Command = FailBtnClick;
                this.Children.Add(failButton);
                this.noMoreView = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, Spacing = 0 };

                BoxView lineView1 = new BoxView() { HeightRequest = 1, WidthRequest = 56, VerticalOptions = LayoutOptions.Center, BackgroundColor = Color.FromHex("#e6e6e6") };

                Label tipLabel = new Label()
                {
                    Text = "没有更多内容",
                    TextColor = Color.FromHex("#999999"),
                    Padding = new Thickness(8, 0),
                    FontSize = 12,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                };

                BoxView lineView2 = new BoxView() { HeightRequest = 1, WidthRequest = 56, VerticalOptions = LayoutOptions.Center, BackgroundColor = Color.FromHex("#e6e6e6") };

                noMoreView.Children.Add(lineView1);
                noMoreView.Children.Add(tipLabel);
                noMoreView.Children.Add(lineView2);

                this.Children.Add(noMoreView);


                // Syncs with the list's current status. Until this runs, every child is visible.
                this.LoadMoreStatus = element.LoadMoreStatus;
            }

            /// <summary>
            /// Goes through the list's property rather than this setter, so when the value changes
            /// it reaches bindings and comes back through OnPropertyChanged. A new Command is built
            /// on each read.
            /// </summary>
            private ICommand FailBtnClick
            {
                get
                {
                    return new Command(() =>
                    {
                        element.LoadMoreStatus = LoadMoreStatus.RELOADING;
                    });
                }
            }

            public ICommand LoadingViewClick
            {
                get
                {
                    return new Command(() =>
                    {
                        // Ignored unless the list's status is IDLE, so repeated taps start only
                        // one load.
                        if (element.LoadMoreStatus == LoadMoreStatus.IDLE)
                        {
                            element.LoadMoreStatus = LoadMoreStatus.LOADING;
                        }
                    });
                }
            }
        }
    }
}
