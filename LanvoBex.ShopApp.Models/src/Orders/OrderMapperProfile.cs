/*
 * Registers AutoMapper maps from server DTOs to the order, address, order-line, after-sale and
 * refund-detail models, plus one map from an order line back to its submit DTO. Each map renames
 * members whose names differ and ignores those a page fills itself; members not listed map by
 * matching names. The settlement map's preconditions read the destination, so they only keep the
 * user's choices when the map is applied onto the page's existing OrderModel.
 */
using AutoMapper;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using LanvoBex.ShopApp.Data.Shops;
using LanvoBex.ShopApp.Models.Shop.Info;

namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// Settlement and order details onto the order, after-sale and refund models, and order lines
/// back into the submit request.
/// </summary>
public class OrderMapperProfile : Profile
{
    /// <summary>
    /// AutoMapper reads all of these maps from the constructor when the profile is added to its
    /// configuration. In the settlement map, Remark, DeliverType and the three coupon lists are
    /// ignored, so a settlement never overwrites them. Once the order is settled, a mapped
    /// DeliverType or SelectedCoupons would raise OrderModel's RecalculationHandler.
    /// </summary>
    public OrderMapperProfile()
    {
        // The server's address only fills an order with no address picked yet, and its default pay
        // method only the first settlement, so later settlements keep the user's choices.
        CreateMap<OrderSettlementDto, OrderModel>()
            .ForMember(dest => dest.DeliveryAddress, options =>
            {
                // When this is false, AutoMapper skips the member entirely. A chosen address
                // survives every later settlement, and a null server address never clears it.
                // Example: the first settlement fills an empty model; the next one sees
                // DeliveryAddress set and leaves it alone.
                options.PreCondition((src, dest, _) => dest.DeliveryAddress == null && src.Address != null);
                options.MapFrom(src => src.Address);
            })
            .ForMember(dest => dest.PayMethod, options =>
            {
                // IsSettled stays false until OrderModel.Run, so only settlements before Run may
                // set PayMethod. HasValue guards the .Value below. Because OrderModel recalculates
                // only once settled, setting PayMethod here never raises RecalculationHandler.
                options.PreCondition((src, dest, _) => !dest.IsSettled && src.DefaultPayType.HasValue);
                options.MapFrom(src => src.DefaultPayType.Value);
            })
            .ForMember(dest => dest.IsOnlinePaymentOpen, options => options.MapFrom(src => src.IsOpenOnlinePay))
            .ForMember(dest => dest.ShippingCost, options => options.MapFrom(src => src.Freight))
            .ForMember(dest => dest.Coupon, options => options.MapFrom(src => src.CouponAmount))
            .ForMember(dest => dest.ActualPayment, options => options.MapFrom(src => src.FirstPartPayableAmount))
            .ForMember(dest => dest.FinalPayment, options => options.MapFrom(src => src.LastPartAmount))
            .ForMember(dest => dest.Remark, options => options.Ignore())
            .ForMember(dest => dest.SelectedCoupons, options => options.Ignore())
            .ForMember(dest => dest.UsableCoupons, options => options.Ignore())
            .ForMember(dest => dest.UnUsableCoupons, options => options.Ignore())
            .ForMember(dest => dest.DeliverType, options => options.Ignore());

        // Contactor, Telephone, RegionName and RegionId are renamed. All other members of
        // ShopDeliveryModel come from DTO members with the same names.
        CreateMap<ShopAddressDto, ShopDeliveryModel>()
            .ForMember(dest => dest.Linkman, options => options.MapFrom(src => src.Contactor))
            .ForMember(dest => dest.Phone, options => options.MapFrom(src => src.Telephone))
            .ForMember(dest => dest.RegionFullName, options => options.MapFrom(src => src.RegionName))
            .ForMember(dest => dest.CurrentRegionId, options => options.MapFrom(src => src.RegionId));
        // An address opened for editing carries the same fields as a listed one.
        CreateMap<ShopAddressDetailDto, ShopDeliveryModel>()
            .ForMember(dest => dest.Linkman, options => options.MapFrom(src => src.Contactor))
            .ForMember(dest => dest.Phone, options => options.MapFrom(src => src.Telephone))
            .ForMember(dest => dest.RegionFullName, options => options.MapFrom(src => src.RegionName))
            .ForMember(dest => dest.CurrentRegionId, options => options.MapFrom(src => src.RegionId));

        // IsPurchaseLimit is true when either limit is positive. For example, MiaoshaLimitCount 0
        // with SpecialLimitCount 5 gives true, and both at 0 give false. Details is ignored
        // because OrderProductUnitModel.Split builds the price sections after mapping; IsLast is
        // also left to the caller.
        CreateMap<ProductDetailDto, OrderProductUnitModel>()
            .ForMember(dest => dest.ProductId, options => options.MapFrom(src => src.ProdId))
            .ForMember(dest => dest.UnitId, options => options.MapFrom(src => src.ShopProductUnitId))
            .ForMember(dest => dest.ChildUnitName, options => options.MapFrom(src => src.UnitConvertName))
            .ForMember(dest => dest.IsPurchaseLimit, options => options.MapFrom(src => src.MiaoshaLimitCount > 0m || src.SpecialLimitCount > 0m))
            .ForMember(dest => dest.Details, options => options.Ignore())
            .ForMember(dest => dest.IsLast, options => options.Ignore());
        // This map has no overrides, so every request field comes from a same-named member of the
        // line. Renaming a property on OrderProductUnitModel leaves the matching request field at
        // its default.
        CreateMap<OrderProductUnitModel, SubmitProductDetailDto>();

        // order list and detail; a list item's buttons are set with ShopOrderStatus from the pay
        // fields, which the item declares, and so gets mapped, before it.
        CreateMap<OrderListItemDto, OrderListItemModel>();
        // The detail's products, remaining pay time and source name are filled by the page.
        CreateMap<OrderDetailDto, OrderDetailModel>()
            .ForMember(dest => dest.CompletedTime, options => options.MapFrom(src => src.ShopOrderCompleteTime))
            .ForMember(dest => dest.SettlementWaitingDays, options => options.MapFrom(src => src.SettleWaitDays))
            .ForMember(dest => dest.OrderSource, options => options.MapFrom(src => src.SourceSysTypeName))
            .ForMember(dest => dest.PaymentStateName, options => options.MapFrom(src => src.ShopOrderStatusName))
            .ForMember(dest => dest.OrderState, options => options.MapFrom(src => src.ShopOrderStatus))
            .ForMember(dest => dest.TotalAmount, options => options.MapFrom(src => src.TotalOriginalAmount))
            .ForMember(dest => dest.ProductDiscount, options => options.MapFrom(src => src.TotalGoodsDiscount))
            .ForMember(dest => dest.ShippingCost, options => options.MapFrom(src => src.Freight))
            .ForMember(dest => dest.Coupon, options => options.MapFrom(src => src.CouponAmount))
            .ForMember(dest => dest.InitialPayment, options => options.MapFrom(src => src.FirstPartAmount))
            .ForMember(dest => dest.FinalPayment, options => options.MapFrom(src => src.LastPartAmount))
            .ForMember(dest => dest.AmountDue, options => options.MapFrom(src => src.WaitingPayAmount))
            .ForMember(dest => dest.PaidAmount, options => options.MapFrom(src => src.PayedAmount))
            .ForMember(dest => dest.ActualTotalAmount, options => options.MapFrom(src => src.TotalAmount))
            .ForMember(dest => dest.PayMethod, options => options.MapFrom(src => src.PayType))
            .ForMember(dest => dest.DeliveryAddress, options => options.MapFrom(src => src.Address))
            .ForMember(dest => dest.OrderNumber, options => options.MapFrom(src => src.BillNo))
            .ForMember(dest => dest.OrderTime, options => options.MapFrom(src => src.CreateTime))
            .ForMember(dest => dest.PayMethodName, options => options.MapFrom(src => src.PayTypeName))
            .ForMember(dest => dest.IsAfterSaleApplied, options => options.MapFrom(src => src.IsApplyAfterSales))
            .ForMember(dest => dest.HasRefund, options => options.MapFrom(src => src.IsHasRefund))
            .ForMember(dest => dest.OnlinePayment, options => options.MapFrom(src => src.OnlinePayAmount))
            .ForMember(dest => dest.OfflinePayment, options => options.MapFrom(src => src.OfflinePayAmount))
            .ForMember(dest => dest.IsOnlinePayOpen, options => options.MapFrom(src => src.IsOpenOnlinePay));

        // after sale
        CreateMap<OrderDetailDto, AfterSaleApplyModel>()
            .ForMember(dest => dest.OrderTime, options => options.MapFrom(src => src.CreateTime))
            .ForMember(dest => dest.OrderNumber, options => options.MapFrom(src => src.BillNo))
            .ForMember(dest => dest.AlreadyPaid, options => options.MapFrom(src => src.PayedAmount))
            .ForMember(dest => dest.Remark, options => options.Ignore());
        // RealQty is cast to int, which truncates: a received quantity of 2.5 becomes 2 in
        // ActualReceivedQty, while ActualReceivedQtyStr keeps the server's text. ReturnQuantity is
        // ignored, so the server never sets it; it is left for the user's entry.
        CreateMap<ProductDetailDto, SpecDetailModel>()
            .ForMember(dest => dest.DetailId, options => options.MapFrom(src => src.SedoDetailId))
            .ForMember(dest => dest.ProductId, options => options.MapFrom(src => src.ProdId))
            .ForMember(dest => dest.ProductName, options => options.MapFrom(src => src.ProdName))
            .ForMember(dest => dest.ProductImage, options => options.MapFrom(src => src.PhotoPathUrl))
            .ForMember(dest => dest.Quantity, options => options.MapFrom(src => src.Qty))
            .ForMember(dest => dest.ActualReceivedQty, options => options.MapFrom(src => (int)src.RealQty))
            .ForMember(dest => dest.ActualReceivedQtyStr, options => options.MapFrom(src => src.RealQtyStr))
            .ForMember(dest => dest.ReturnQuantity, options => options.Ignore());
        // Only five members are renamed here. The rest of DetailSpecDetailModel, IsLast included,
        // takes same-named source members or stays at its default.
        CreateMap<ShopOrderAfterSalesInfoRefundDetailDto, DetailSpecDetailModel>()
            .ForMember(dest => dest.ProductId, options => options.MapFrom(src => src.ProdId))
            .ForMember(dest => dest.ProductName, options => options.MapFrom(src => src.ProdName))
            .ForMember(dest => dest.ProductImage, options => options.MapFrom(src => src.PhotoPathUrl))
            .ForMember(dest => dest.Price, options => options.MapFrom(src => src.BuyPrice))
            .ForMember(dest => dest.ReturnQuantity, options => options.MapFrom(src => src.ReturnQty));
    }
}
