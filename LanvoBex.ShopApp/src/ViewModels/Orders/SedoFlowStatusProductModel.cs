/*
 * Display model for one product line in the order routing view, copied field by field from an
 * OmsRoutingProductDto. Only PhotoUrl raises change notifications, so it alone updates a bound
 * view when reassigned.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.ShopApp.Data.Orders;

namespace LanvoBex.ShopApp.ViewModels.Orders
{
    public class SedoFlowStatusProductModel : ObservableObject
    {
        private string _photoUrl;
        public SedoFlowStatusProductModel()
        {
        }

        /// <summary>
        /// The DTO must be non-null. Values are copied once, so later changes to the DTO do not
        /// show here.
        /// </summary>
        public SedoFlowStatusProductModel(OmsRoutingProductDto dto)
        {
            PhotoUrl = dto.PhotoUrl;
            Name = dto.Name;
            Code = dto.Code;
            Quantity = dto.Quantity;
            UnitName = dto.UnitName;
        }

        public string PhotoUrl { get => _photoUrl; set => SetProperty(ref _photoUrl, value); }
        public string Name { get; set; }
        public string Code { get; set; }
        public decimal Quantity { get; set; }
        public string UnitName { get; set; }
    }
}
