/*
 * Shows the products of one full-gift promotion period at a time, chosen from a row of period
 * tabs. The constructor fetches the periods, keeps the raw list in _resDtos and adds one
 * TimeItemViewModel per period to TimesCollection in the same order, so a tab's index finds its
 * period. Picking a tab or a tab's countdown finishing sets CurrentFullGiftDto where needed and
 * calls RefreshAsync. The base pager then calls LoadDataAsync, which queries the products for
 * CurrentFullGiftDto.Id.
 */
using AutoMapper;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Promotion;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels.Promotion
{
    /// <summary>
    /// 满赠商品视图
    /// </summary>
    public class FullGiftTabViewModel : BaseListPagingViewModel<ProductItemDataModel>
    {
        /// <summary>
        /// Period whose products the list shows; LoadDataAsync reads its Id on every page load, so
        /// it has to be set before the first refresh.
        /// </summary>
        TimesAndRulesItemDto _currentFullGiftDto;
        public TimesAndRulesItemDto CurrentFullGiftDto
        {
            get => _currentFullGiftDto;
            set
            {
                SetProperty(ref _currentFullGiftDto, value);
            }
        }
        private readonly IPromotionService _service = ServiceLocator.GetService<IPromotionService>();
        private readonly IMapper _mapper = ServiceLocator.GetService<IMapper>();
        public ObservableRangeCollection<TimeItemViewModel> TimesCollection { get; set; } = new ObservableRangeCollection<TimeItemViewModel>();
        public FullGiftTabViewModel()
        {
            GetTimesAndRulesAsync();
        }
        /// <summary>
        /// Being async void, the constructor does not wait for it: TimesCollection fills only after
        /// the request returns, and an exception raised inside the try is only passed to Track.
        /// </summary>
        public async void GetTimesAndRulesAsync()
        {
            try
            {
                // Asks for the periods with the pager's current PageNumber and a fixed size of 10,
                // which is separate from the PageSize used for the product pages.
                var resDtos = await _service.GetFullGiftTimesAndRulesAsync(new QueryPaginate
                {
                    PageNum = PageNumber,
                    PageSize = 10,
                });
                // Kept so TimeSelectedCommand can map a tab's index in TimesCollection back to its
                // DTO; the two lists line up only while both are filled from this same response.
                _resDtos = resDtos;
                resDtos.ForEach(t =>
                {
                    var timeViewModel = new TimeItemViewModel
                    {
                        StartTime = t.StartTime,
                        EndTime = t.EndTime,
                        TimeSelectedCommand = TimeSelectedCommand,
                        CountDownCompleAction = (obj) =>
                        {
                            // When a tab's countdown ends the list reloads for whatever
                            // CurrentFullGiftDto is at that moment, not necessarily the period of
                            // the tab that finished.
                            RefreshAsync();
                        }
                    };
                    // The countdown is started through MainThread so it begins on the UI thread
                    // rather than on the thread the await resumed on.
                    MainThread.BeginInvokeOnMainThread(() => timeViewModel.StartCountDown(2));
                    TimesCollection.Add(timeViewModel);
                    if (TimesCollection.Count > 0)
                    {
                        TimesCollection.FirstOrDefault().IsSelected = true;
                        CurrentFullGiftDto = resDtos[0];
                        RefreshAsync();
                    }
                });
            }
            catch (System.Exception e)
            {

                e.Track();
            }

        }

        /// <summary>
        /// Called by the base pager with the page to fetch, and needs CurrentFullGiftDto to be set
        /// because the query uses its Id. A null or empty reply gives an empty list; otherwise the
        /// DTOs are mapped, and each item gets BuyCommand and has its original promotion price
        /// hidden.
        /// </summary>
        protected override Task<List<ProductItemDataModel>> LoadDataAsync(int pageNumber, CancellationToken cancellationToken = default)
        {
            var task = _service.GetPromotionFullGiftProductAsync(new SpecialQueryDto
            {
                PageNum = pageNumber,
                PageSize = PageSize,
                PromotionId = CurrentFullGiftDto.Id,
            }).ContinueWith(task =>
            {
                if (task.Result.IsNullOrEmpty())
                {
                    return new List<ProductItemDataModel>();
                }
                var result = _mapper.Map<List<ProductItemDataModel>>(task.Result);
                result.ForEach(t =>
                {
                    t.IsShowPromotionOrgPrice = false;
                    t.BuyCommand = BuyCommand;
                });
                return result;
            });
            return task.Catch(exception =>
            {

            });
        }

        /// <summary>
        /// 活动时间选择
        /// </summary>
        public ICommand TimeSelectedCommand => new AsyncRelayCommand<TimeItemViewModel>(async (item) =>
        {
            // Every tab is cleared before the tapped one is marked, so only one shows as selected;
            // its position then picks the matching entry of _resDtos. Example: tapping the third
            // tab gives index 2 and loads _resDtos[2].
            if (item != null)
            {
                TimesCollection.ForEach(t => t.IsSelected = false);
                item.IsSelected = true;

                var index = TimesCollection.IndexOf(item);
                CurrentFullGiftDto = _resDtos[index];
                RefreshAsync();
            }
        });
        private List<TimesAndRulesItemDto> _resDtos;


        /// <summary>
        /// 立即加购
        /// </summary>
        public ICommand BuyCommand => new Command<ProductItemDataModel>(async (obj) =>
        {
            // Opens ProductBuyPage as a popup for the tapped product; the page is built by the
            // lambda passed to PushPopupAsync.
            await NavigationHelper.PushPopupAsync(() => new ProductBuyPage(obj));
        });
    }
}
