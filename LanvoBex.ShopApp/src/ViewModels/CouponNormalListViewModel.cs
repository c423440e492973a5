/*
 * Drives a coupon filter bar with four filter items: all, register, staff and shopping. Each item
 * shows a title with its count of unused coupons. Selecting an item makes it the only selected one
 * and raises SearchRequested with its coupon type. Initialize selects the first filter, then
 * GetCountAsync asks the promotion service for every filter's count in parallel and writes each
 * result back on the main thread, which also refreshes that item's title. Each item sends its
 * command to the view model through SelectAction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels
{
    public class CouponNormalListViewModel : RouterViewModel
    {
        #region Fields
        /// <summary>
        /// Resolved once when the view model is built, and used for every count query.
        /// </summary>
        private readonly IPromotionService _service = ServiceLocator.GetService<IPromotionService>(false);
        #endregion

        #region Construction
        public CouponNormalListViewModel()
        {
            // Initialize selects Filters[0], so All must stay first, and it starts selected. Every
            // item's SelectAction points at OnFilterChanged.
            Filters = new ObservableCollection<CouponFilterItemModel>()
            {
                new CouponFilterItemModel(){
                    Type = CouponType.All,
                    Count = 0,
                    IsSelected = true,
                    SelectAction = OnFilterChanged,
                },
                new CouponFilterItemModel()
                {
                    Type = CouponType.Register,
                    Count = 0,
                    SelectAction = OnFilterChanged,
                },
                new CouponFilterItemModel()
                {
                    Type = CouponType.Staff,
                    Count = 0,
                    SelectAction = OnFilterChanged,
                },
                 new CouponFilterItemModel()
                 {
                    Type = CouponType.Shopping,
                    Count = 0,
                    SelectAction = OnFilterChanged,
                 }
            };
        }
        #endregion


        #region Events
        public event EventHandler<EventArgs<CouponType>>? SearchRequested;
        #endregion

        #region Properties
        public ObservableCollection<CouponFilterItemModel> Filters { get; }
        #endregion

        #region Methods
        internal async Task GetCountAsync()
        {
            var tasks = new List<Task>();
            foreach (var filter in Filters)
            {
                // If a query faults or is cancelled, that filter keeps its previous count. Its
                // continuation still completes normally, so WhenAll below does not throw for it.
                var task = _service.GetReceivedCouponCountAsync(filter.Type, ReceivedCouponStatus.Unused)
                    .ContinueWith(t =>
                    {
                        if (t.IsCompletedSuccessfully)
                        {
                            // Setting Count raises change notifications for Count and Title, so
                            // the assignment is posted to the main thread.
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                filter.Count = t.Result;
                            });
                        }
                    });
                tasks.Add(task);
            }
            // Finishes when every continuation has run, but the posted count updates may still be
            // waiting on the main thread.
            await Task.WhenAll(tasks);
        }


        internal async void Initialize()
        {
            // Runs OnFilterChanged for All, so listeners get a first search before any counts
            // arrive.
            Filters[0].SelectCommand.Execute(null);
            // 获取个数
            await GetCountAsync();
        }


        // Filter
        private void OnFilterChanged(CouponFilterItemModel model)
        {
            // Clears every item first, which keeps exactly one item selected. Choosing the
            // already-selected item raises SearchRequested again.
            foreach (var item in Filters)
            {
                item.IsSelected = false;
            }
            model.IsSelected = true;
            SearchRequested?.Invoke(this, new EventArgs<CouponType>(model.Type));
        }

        protected override void Dispose(bool disposing)
        {
            StrongReferenceMessenger.Default.UnregisterAll(this);
        }
        #endregion
    }

    public class CouponFilterItemModel : ObservableObject
    {
        private int _count;
        private bool _isSelected;

        #region Properties
        public CouponType Type { get; set; }
        public string Title
        {
            get
            {
                string title = Type switch
                {
                    CouponType.All => "全部",
                    CouponType.Register => "注册券",
                    CouponType.Staff => "业务员券",
                    CouponType.Shopping => "全场券",
                    _ => string.Empty
                };
                // For example, a Staff item with Count 3 shows its label followed by (3). A type
                // not listed above shows only (3).
                return $"{title}({Count})";
            }
        }
        public int Count
        {
            get => _count;
            set
            {
                SetProperty(ref _count, value);
                // Title is built from Count, so its change is raised too, even when SetProperty
                // found the value unchanged.
                OnPropertyChanged(nameof(Title));
            }
        }
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
        public Action<CouponFilterItemModel>? SelectAction { get; set; }
        public ICommand SelectCommand
        {
            // Each read builds a new Command, and SelectAction must be set before it executes.
            get => new Command(() =>
            {
                SelectAction!.Invoke(this);
            });
        }
        #endregion
    }
}
