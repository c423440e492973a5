/*
 * Builds a manage-screen model from a ShopDto. It picks one of two model subclasses by business
 * line and fills that line's figures both as raw values and as trimmed text. It then copies the
 * common fields from the DTO, its extension records, default employee and addresses. Delivery
 * addresses are mapped through an AutoMapper instance taken from the service locator, which must
 * be registered before this runs.
 */
using AutoMapper;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data.Enums.Common;
using LanvoBex.ShopApp.Data.Shops;
using LanvoBex.ShopApp.Models.Shop;
using LanvoBex.ShopApp.Models.Shop.Cp;
using LanvoBex.ShopApp.Models.Shop.Fb;
using LanvoBex.ShopApp.Models.Shop.Info;

namespace LanvoBex.ShopApp.Extensions;

/// <summary>
/// b端门店附加功能
/// </summary>
public static class ShopExtension
{
    /// <summary>
    /// 将ShopDto更改为BaseShopManageModel
    /// </summary>
    /// <param name="shopDto"></param>
    /// <returns></returns>
    public static BaseShopManageModel ConvertToManageModel(this ShopDto shopDto)
    {
        var mapper = ServiceLocator.GetService<IMapper>();
        BaseShopManageModel model = null;
        
        // Only the one fixed business-line id produces FbManageModel; every other id falls to
        // CpManageModel.
        if ((int)shopDto.BussLineId == 100000042)
        {
            // The null-conditional chain means a missing KaCustomer or consumption value leaves
            // both the raw and text fields null instead of throwing.
            model = new FbManageModel {PerCapitaConsumption = shopDto.KaCustomer?.PerConsumption, 
                PerCapitaConsumptionStr = shopDto.KaCustomer?.PerConsumption?.Trim().ToString()};
        }
        else
        {
            model = new CpManageModel
            {
                Area = shopDto.CustomerExt?.TakeArea, 
                OilShelfCount = shopDto.CustomerCpExt?.OilShelfNum, 
                OilGroundPromotionCount = shopDto.CustomerCpExt?.OilGroundPromotion, 
                IndependentCashier = shopDto.CustomerCpExt?.IndependentCheckstand, 
                AreaStr = shopDto.CustomerExt?.TakeArea?.Trim().ToString(), 
                OilShelfCountStr = shopDto.CustomerCpExt?.OilShelfNum?.Trim().ToString(), 
                OilGroundPromotionCountStr = shopDto.CustomerCpExt?.OilGroundPromotion?.Trim().ToString(), 
                IndependentCashierStr = shopDto.CustomerCpExt?.IndependentCheckstand?.Trim().ToString()
            };
        }

        // The review flag comes from a global preference, not from the DTO, so every model built
        // in a session shares it.
        model.IsReviewed = PreferenceService.IsShopReview;
        model.Id = shopDto.Id;
        model.Name = shopDto.Name;
        model.Code = shopDto.Code;
        model.Supplier = shopDto.BranchName;
        // Takes the first employee relation flagged IsDefault. With none, or no list at all, the
        // service name stays null.
        model.Service = shopDto.CustomerEmployeesRels?.Find(i => i.IsDefault)?.EmpName;
        // Address, linkman and phone all come from the first Detail-type address; without one, all
        // three stay null.
        var defaultAddr = shopDto.CustomerAddresses?.Find(c => c.AddressType == AddressType.Detail);
        model.Address = defaultAddr?.Address;
        model.Linkman = defaultAddr?.Contactor;
        model.Phone = defaultAddr?.Telephone;
        model.Remark = shopDto.Remark;
        model.RegionFullName = shopDto.CustomerExt?.RegionFullName;
        model.RegionFullPath = shopDto.CustomerExt?.RegionFullPath;
        // A missing extension or region id becomes 0 rather than null.
        model.CurrentRegionId = shopDto.CustomerExt?.RegionId ?? 0;
        model.Latitude = shopDto.CustomerExt?.Latitude;
        model.Longitude = shopDto.CustomerExt?.Longitude;
        var deliveryAddrs = shopDto.CustomerAddresses?.Where(addr => addr.AddressType == AddressType.Delivery).ToList();
        // The mapped delivery addresses are appended to the DeliveryList already on the model
        // rather than replacing it.
        model.DeliveryList.AddRange(mapper.Map<List<ShopDeliveryModel>>(deliveryAddrs));

        return model;
    }
}
