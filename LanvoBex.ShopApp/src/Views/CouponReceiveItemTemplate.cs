using Microsoft.Maui.Controls;
using LanvoBex.ShopApp.Models;

namespace LanvoBex.ShopApp.Views
{
    // This class can return different data templates based on the value that is passed into OnSelectTemplate.
    public class CouponReceiveItemTemplate : DataTemplateSelector
    {
        /// <summary>
        /// Assigned in XAML or code; the selector returns it unchecked.
        /// </summary>
        public DataTemplate Default { get; set; }
        public DataTemplate Granted { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            CouponItemDataModel dataModel = item as CouponItemDataModel;
            // Non-coupon items (the cast yields null) and coupons not yet granted both fall back
            // to Default, so Default must be set even when the list holds only coupons.
            if ((dataModel == null) || (!dataModel.Granted))
                return Default;


            return Granted;
        }
    }
}
