using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Models.Promotion;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Promotion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels.Promotion
{
    /// <summary>
    /// 特价 / 满赠 page: tab 0 lists the products of the selected special-price activity, tab 1
    /// the full-gift slots and their products.
    /// </summary>
    public partial class SpecialPriceAndGiftViewModel : RouterViewModel
    {
        private readonly IPromotionService _service = ServiceLocator.GetService<IPromotionService>();

        public SpecialPriceAndGiftViewModel()
        {
            SpecialPriceTabViewModel = new SpecialPriceTabViewModel(BuyCommand);
            GiftTabViewModel = new FullGiftTabViewModel();
            GetActivitiesAsync();
        }

        /// <summary>
        /// Raised with the new tab index when the tab changes.
        /// </summary>
        public event EventHandler<EventArgs<int>> TabChanged;

        /// <summary>
        /// The selected tab: 0 special price, 1 full gift.
        /// </summary>
        [ObservableProperty]
        private int _status;

        /// <summary>特价活动</summary>
        public ObservableRangeCollection<ActivityItemDataModel> ActivityCollection { get; } = new();

        public SpecialPriceTabViewModel SpecialPriceTabViewModel { get; }

        public FullGiftTabViewModel GiftTabViewModel { get; }

        /// <summary>
        /// Loads the special-price activities and selects the first.
        /// </summary>
        private async void GetActivitiesAsync()
        {
            try
            {
                var activities = await _service.GetSpecialAcivityAsync();
                var items = (activities ?? new()).Select(t => new ActivityItemDataModel
                {
                    Id = t.Id,
                    Name = t.Name,
                    ActivitySelectedCommand = ActivitySelectedCommand
                }).ToList();
                ActivityCollection.ReplaceRange(items);
                if (items.Count > 0)
                {
                    ActivitySelectedCommand.Execute(items[0]);
                }
            }
            catch (Exception e)
            {
                e.Track();
            }
        }

        /// <summary>
        /// 特价活动选择
        /// </summary>
        public ICommand ActivitySelectedCommand => new RelayCommand<ActivityItemDataModel>(item =>
        {
            if (item == null)
            {
                return;
            }

            ActivityCollection.ForEach(t => t.IsSelected = false);
            item.IsSelected = true;
            SpecialPriceTabViewModel.PromotionId = item.Id;
            SpecialPriceTabViewModel.RefreshAsync();
        });

        /// <summary>
        /// The tab header passes its index as text ("0" or "1").
        /// </summary>
        public ICommand TopTableClickCommand => new RelayCommand<object>(index =>
        {
            var status = Convert.ToInt32(index);
            if (status == Status)
            {
                return;
            }
            Status = status;
            TabChanged?.Invoke(this, new EventArgs<int>(status));
        });

        /// <summary>
        /// 满赠活动详情; nothing before a full-gift slot is loaded.
        /// </summary>
        public ICommand ShowMessageAlertCommand => new AsyncRelayCommand(async () =>
        {
            var current = GiftTabViewModel.CurrentFullGiftDto;
            if (current == null)
            {
                return;
            }
            await NavigationHelper.PushPopupAsync(() => new LimitFullGiftInfoPopPage(current));
        });

        /// <summary>
        /// 返回
        /// </summary>
        public ICommand GobackCommand => new AsyncRelayCommand(() => RouterHelper.GotoAsync(".."));

        /// <summary>
        /// 进入购物车
        /// </summary>
        public ICommand GotoCartCommand => new RelayCommand(() => MainPage.ChangeTab(2));

        /// <summary>
        /// 立即加购
        /// </summary>
        public ICommand BuyCommand => new AsyncRelayCommand<ProductItemDataModel>(product =>
            NavigationHelper.PushPopupAsync(() => new ProductBuyPage(product)));

        /// <summary>
        /// 查看商品详情
        /// </summary>
        public ICommand ItemClickCommand => new AsyncRelayCommand<ProductItemDataModel>(model =>
            GotoAsync<ProductDetailPage>(null, true, new Dictionary<string, object>
            {
                { ProductDetailPage.ParamProductId, model.Id }
            }));
    }
}
