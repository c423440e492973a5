/*
 * Holds the promotional activities a view binds to, in one get-only collection that is created
 * once and never replaced.
 */
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Models.Sales;

namespace LanvoBex.ShopApp.ViewModels.Sales
{
    /// <summary>
    /// 促销活动列表
    /// </summary>
    public class ProductPromotionViewModel : ViewmodelBase
    {
        public ObservableRangeCollection<PromotionalActivityModel> Activities { get; } 
            = new ObservableRangeCollection< PromotionalActivityModel>();
    }
}
