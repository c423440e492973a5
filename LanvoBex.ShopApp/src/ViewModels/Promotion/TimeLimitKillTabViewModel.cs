using AutoMapper;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Data.Enums.Promotion;
using LanvoBex.ShopApp.Data.Promotion;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels.Promotion
{
    /// <summary>
    /// 秒杀页签视图: the flash-sale slots of one state (running or about to start) and the products
    /// of the selected slot.
    /// </summary>
    public class TimeLimitKillTabViewModel : BaseListPagingViewModel<ProductItemDataModel>
    {
        private readonly IPromotionService _service = ServiceLocator.GetService<IPromotionService>();
        private readonly IMapper _mapper = ServiceLocator.GetService<IMapper>();
        private readonly PromotionStatus _status;
        private readonly ICommand _buyCommand;
        private readonly bool _isUnderway;
        private List<TimesAndRulesItemDto> _times = new();
        private TimesAndRulesItemDto _currentTimes;

        public ObservableRangeCollection<TimeItemViewModel> TimesCollection { get; } = new();

        /// <param name="status">Sent to the server as the slot state; it also picks the countdown:
        /// the running tab counts down to each slot's end, the other tab to its start.</param>
        /// <param name="isUnderway">True for the running ("正在疯抢") tab.</param>
        /// <param name="buyCommand">Given to every product, for its buy button.</param>
        public TimeLimitKillTabViewModel(PromotionStatus status, bool isUnderway, ICommand buyCommand)
        {
            _status = status;
            _isUnderway = isUnderway;
            _buyCommand = buyCommand;
            // Loading starts from the constructor, as on the full-gift tab.
            GetTimesAndRulesAsync();
        }

        /// <summary>
        /// Loads the slots, selects the first one and loads its products. A slot whose countdown
        /// ends has changed state, so the slots are loaded again.
        /// </summary>
        public async void GetTimesAndRulesAsync()
        {
            try
            {
                var times = await _service.GetSeckillTimesAndRulesAsync(new TimeLimitSecondsKillQueryDto
                {
                    Status = _status,
                    PageNum = 1,
                    PageSize = PageSize,
                });
                _times = times ?? new List<TimesAndRulesItemDto>();

                TimesCollection.ForEach(t => t.CountDownCompleAction = null);
                var items = _times.Select(t => new TimeItemViewModel
                {
                    StartTime = t.StartTime,
                    EndTime = t.EndTime,
                    TimeSelectedCommand = TimeSelectedCommand,
                    // The countdown ends on a timer thread; the slot list is bound, so it is
                    // reloaded on the main thread.
                    CountDownCompleAction = _ => MainThread.BeginInvokeOnMainThread(GetTimesAndRulesAsync)
                }).ToList();
                TimesCollection.ReplaceRange(items);
                items.ForEach(t => t.StartCountDown(_isUnderway ? 2 : 1));

                _currentTimes = _times.FirstOrDefault();
                if (TimesCollection.Count > 0)
                {
                    TimesCollection[0].IsSelected = true;
                }
                await RefreshAsync();
            }
            catch (System.Exception e)
            {
                e.Track();
            }
        }

        /// <summary>
        /// No slot means no products.
        /// </summary>
        protected override async Task<List<ProductItemDataModel>> LoadDataAsync(int pageNumber, CancellationToken cancellationToken = default)
        {
            if (_currentTimes == null)
            {
                return new List<ProductItemDataModel>();
            }

            var dtos = await _service.GetTimeLimitSecondsListAsync(new TimeLimitSecondsKillQueryDto
            {
                Status = _status,
                PromotionId = _currentTimes.Id,
                PageNum = pageNumber,
                PageSize = PageSize,
            }, cancellationToken);
            if (dtos.IsNullOrEmpty())
            {
                return new List<ProductItemDataModel>();
            }

            var result = _mapper.Map<List<ProductItemDataModel>>(dtos);
            result.ForEach(t => t.BuyCommand = _buyCommand);
            return result;
        }

        /// <summary>
        /// 秒杀场次选择
        /// </summary>
        public ICommand TimeSelectedCommand => new RelayCommand<TimeItemViewModel>(item =>
        {
            if (item == null)
            {
                return;
            }

            TimesCollection.ForEach(t => t.IsSelected = false);
            item.IsSelected = true;
            // The slots were filled in the order of _times, so the index picks the same slot.
            var index = TimesCollection.IndexOf(item);
            if (index >= 0 && index < _times.Count)
            {
                _currentTimes = _times[index];
            }
            RefreshAsync();
        });
    }
}
