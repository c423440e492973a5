using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Data.Enums.Promotion;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Views;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels.Promotion
{
    /// <summary>
    /// 限时秒杀 page: two tabs, 0 = running slots ("正在疯抢"), 1 = slots about to start ("即将开始").
    /// </summary>
    public partial class TimeLimitKillViewModel : RouterViewModel
    {
        public TimeLimitKillViewModel()
        {
            FQTabViewModel = new TimeLimitKillTabViewModel(PromotionStatus.Underway, true, BuyCommand);
            WillStartTabViewModel = new TimeLimitKillTabViewModel(PromotionStatus.NotStarted, false, BuyCommand);
        }

        /// <summary>
        /// Raised with the new tab index when the tab changes.
        /// </summary>
        public event EventHandler<EventArgs<int>> TabChanged;

        /// <summary>
        /// The selected tab: 0 running, 1 about to start.
        /// </summary>
        [ObservableProperty]
        private int _status;

        /// <summary>正在疯抢</summary>
        public TimeLimitKillTabViewModel FQTabViewModel { get; }

        /// <summary>即将开始</summary>
        public TimeLimitKillTabViewModel WillStartTabViewModel { get; }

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
        /// 返回
        /// </summary>
        public ICommand GobackCommand => new AsyncRelayCommand(() => RouterHelper.GotoAsync(".."));

        /// <summary>
        /// 进入购物车
        /// </summary>
        public ICommand GotoCartCommand => new RelayCommand(() => MainPage.ChangeTab(2));

        /// <summary>
        /// 马上抢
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
