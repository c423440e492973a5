/*
 * Lists best-selling products page by page, ten to a request, and gives each a rank badge by its
 * position across all pages. The constructor starts the first load with RefreshAsync, and the base
 * pager then calls LoadDataAsync for each page. Commands go back, switch to the cart tab, open the
 * buy popup for a product, or open the detail page. The detail page gets the product's id as a
 * long under the key ProductDetailViewModel reads.
 */
using AutoMapper;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Enums.Promotion;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels.Promotion
{
    /// <summary>
    /// 周边畅销热卖viewmodel
    /// </summary>
    public partial class HotSellingAroundViewModel : BaseListPagingViewModel<ProductItemDataModel>
    {
        private readonly IPromotionService _service = ServiceLocator.GetService<IPromotionService>();
        private readonly IMapper _mapper = ServiceLocator.GetService<IMapper>();
        public HotSellingAroundViewModel()
        {
            // Loading starts as soon as the view model is built, and the returned task is not
            // awaited.
            RefreshAsync();
        }

        /// <summary>
        /// 返回
        /// </summary>
        public ICommand GobackCommand => new Command(() =>
        {
            // ".." is a relative route to the previous level; the returned task is not awaited.
            RouterHelper.GotoAsync("..");
        });


        /// <summary>
        /// 进入购物车
        /// </summary>
        public ICommand GotoCartCommand => new AsyncRelayCommand(async () =>
        {
            // Switches the main page to tab index 2 instead of pushing a page; nothing in the
            // lambda is awaited.
            MainPage.ChangeTab(2);
        });


        /// <summary>
        /// 加入购物车
        /// </summary>
        public ICommand BuyCommand => new AsyncRelayCommand<ProductItemDataModel>(async (product) =>
        {
            await NavigationHelper.PushPopupAsync(()=>new ProductBuyPage(product));
        });

        /// <summary>
        /// 查看商品详情
        /// </summary>
        [RelayCommand]
        private Task ItemClick(ProductItemDataModel model)
        {
            // [RelayCommand] makes the toolkit generate ItemClickCommand for this method. The id
            // goes through Convert.ToInt64 because ProductDetailViewModel.ApplyQueryAttributes
            // acts only on a long above zero under ParamProductId.
            var id = model.Id;
            return RouterHelper.GotoAsync<ProductDetailPage>(args:new Dictionary<string, object>
            {
                {"ParamProductId",Convert.ToInt64(id) }
            });
        }

        /// <summary>
        /// Ranking badges come from position across all pages, so only the first three items
        /// of the whole list get First, Second and Third.
        /// </summary>
        protected override Task<List<ProductItemDataModel>> LoadDataAsync(int pageNumber, CancellationToken cancellationToken = default)
        {
            // This page size of 10 must match the 10 in the rank formula below; otherwise items on
            // later pages get the wrong overall index.
            var task = _service.SearchHotSellingProductAsync(new QueryPaginate
            {
                PageNum = pageNumber,
                PageSize = 10,
            }, cancellationToken).ContinueWith(task =>
            {
                // A null or empty reply yields an empty list, so no ranks are assigned.
                if (task.Result.IsNullOrEmpty())
                {
                    return new List<ProductItemDataModel>();
                }
                var result = _mapper.Map<List<ProductItemDataModel>>(task.Result);

                // Example: item 2 on page 1 gives (1-1)*10+2 = 2, which is Third. Item 0 on page 2
                // gives 10, which is Other, so later pages never get a top badge.
                for (var i = 0; i < result.Count; i++)
                {
                    var model = result[i];
                    // Overall index 0, 1 and 2 are ranked First, Second and Third; every later index
                    // becomes Other.
                    model.HotSort = ((pageNumber - 1) * 10 + i) switch
                    {
                        0 => HotSortType.First,
                        1 => HotSortType.Second,
                        2 => HotSortType.Third,
                        _ => HotSortType.Other
                    };
                }

                return result;

            });
            return task.Catch(exception =>
            {

            });
        }
    }
}
