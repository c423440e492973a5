/*
 * Loads the products of one special-price activity a page at a time. The paging base calls
 * LoadDataAsync with a page number, and the method asks the promotion service for that page of
 * PromotionId and maps the results to list items. The owning page sets PromotionId before it
 * refreshes, so the property must be set first for the right activity to load.
 */
using AutoMapper;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Data.Promotion;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels.Promotion
{
    /// <summary>
    /// 特价商品视图: the products of the selected special-price activity.
    /// </summary>
    public class SpecialPriceTabViewModel : BaseListPagingViewModel<ProductItemDataModel>
    {
        private readonly IPromotionService _service = ServiceLocator.GetService<IPromotionService>();
        private readonly IMapper _mapper = ServiceLocator.GetService<IMapper>();
        private readonly ICommand _buyCommand;

        /// <param name="buyCommand">Given to every product, for its buy button.</param>
        public SpecialPriceTabViewModel(ICommand buyCommand)
        {
            _buyCommand = buyCommand;
        }

        /// <summary>
        /// The selected activity; 0 until one is selected, and then no products are asked for.
        /// </summary>
        public long PromotionId { get; set; }

        protected override async Task<List<ProductItemDataModel>> LoadDataAsync(int pageNumber, CancellationToken cancellationToken = default)
        {
            // Until an activity is chosen, every page comes back empty and the service is never
            // called.
            if (PromotionId <= 0)
            {
                return new List<ProductItemDataModel>();
            }

            // PageSize comes from the paging base, and the caller's cancellation token is passed
            // on to the service.
            var dtos = await _service.SearchSpeialProductAsync(new SpecialQueryDto
            {
                PromotionId = PromotionId,
                PageNum = pageNumber,
                PageSize = PageSize,
            }, cancellationToken);
            // A null or empty answer gives an empty list, never null.
            if (dtos.IsNullOrEmpty())
            {
                return new List<ProductItemDataModel>();
            }

            var result = _mapper.Map<List<ProductItemDataModel>>(dtos);
            // Every product on every page gets the buy command handed in by the owning page, so
            // its button opens that page's buy popup.
            result.ForEach(t => t.BuyCommand = _buyCommand);
            return result;
        }
    }
}
