/*
 * Converts order, after-sale and refund DTOs from the data layer into the app's view models, and
 * turns a filled-in order model back into a submit request. Product rows are grouped by product id
 * and gift flag, so a gift line and a paid line of the same product become separate entries. Each
 * entry takes its header from its first row and holds the rows under it, and the final row of each
 * group gets IsLast set. The converters that map through AutoMapper resolve IMapper from
 * ServiceLocator on every call. ConvertToSubmitOrder reads the customer and company ids from
 * PreferenceService.
 */
using AutoMapper;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using LanvoBex.ShopApp.Models.Orders;
using System.Collections.Specialized;
using ProductDetailDto = LanvoBex.ShopApp.Data.Orders.ProductDetailDto;

namespace LanvoBex.ShopApp.Models.Extension;
#nullable disable
public static class OrderExtension
{
    /// <summary>
    /// Returns null for null input, otherwise one entry per (ShopProductId, IsGift) pair in order
    /// of first appearance. For example, rows for product 5, product 5 as a gift, and product 5
    /// again give two entries: the first holds two units and the second holds one.
    /// </summary>
    public static List<OrderDetailProductModel> ConvertToOrderProduct(this IEnumerable<ProductDetailDto> productDetails)
    {
        // The mapper is resolved before the null check, so the locator must be ready even when the
        // input is null.
        var mapper = ServiceLocator.GetService<IMapper>();
        if (productDetails == null)
            return null;
        return productDetails.GroupBy(cart => new
        {
            ProductId = cart.ShopProductId,
            IsCG = cart.IsGift
        })
           .Select(group =>
           {
               // GroupBy never yields an empty group, so this is never null.
               var unit = group.FirstOrDefault();
               return new OrderDetailProductModel
               {
                   Id = unit.ShopProductId,
                   Name = unit.ProdName,
                   Image = unit.PhotoPathUrl,
                   Units = group.Select((unit, index) =>
                   {
                       // Each row is mapped on its own and then split, so units are not merged
                       // even when they share a unit id.
                       var model = mapper.Map<OrderProductUnitModel>(unit);
                       model.Split();
                       // The index counts within the group, so with three units only index 2 is
                       // marked last.
                       model.IsLast = index == group.Count() - 1;
                       return model;
                   }).ToList<OrderDetailUnitModel>(),
               };
           })
           .ToList();
    }


    /// <summary>
    /// Groups by ProdId rather than ShopProductId, but the entry's Id still comes from the first
    /// row's ShopProductId. Its units are built by ProjectToUnit, which merges the rows instead of
    /// mapping each one separately.
    /// </summary>
    public static List<OrderDetailProductModel> ConvertToOrderDetailProduct(this IEnumerable<ProductDetailDto> productDetails)
    {
        var mapper = ServiceLocator.GetService<IMapper>();
        if (productDetails == null)
            return null;
        return productDetails.GroupBy(cart => new
        {
            ProductId = cart.ProdId,
            IsCG = cart.IsGift
        })
           .Select(group =>
           {
               var unit = group.FirstOrDefault();
               return new OrderDetailProductModel
               {
                   Id = unit.ShopProductId,
                   Name = unit.ProdName,
                   Image = string.IsNullOrEmpty(unit.PhotoPathUrl)
                       ? "img_placeholder"
                       : unit.PhotoPathUrl,
                   
                   Units = group.ProjectToUnit()
                       ,
                   IsAvailableForSale = unit.IsAvailableForSale
               };
           })
           .ToList();
    }

    /// <summary>
    /// The incoming group is already keyed on ProdId and IsGift, so grouping again by ProdId gives
    /// one unit whose Details hold each row of that product. Its flags are true when any row has
    /// them set. IsPurchaseLimit is true when any row has a positive flash-sale or special limit
    /// count.
    /// </summary>
    private static List<OrderDetailUnitModel> ProjectToUnit(this IGrouping<object, ProductDetailDto> details)
    {
        return details.GroupBy(detail => detail.ProdId)
              .Select(detailGroup =>
              {
                  var detailFirst = detailGroup.FirstOrDefault();
                  var model = new OrderDetailUnitModel
                  {
                      ProductId = detailFirst.ProdId,
                      UnitId = detailFirst.ShopProductUnitId,
                      ChildUnitName = detailFirst.UnitConvertName,
                      UnitName = detailFirst.UnitName,
                      IsMiaosha = detailGroup.Any(detail => detail.IsMiaosha),
                      IsGift = detailGroup.Any(detail => detail.IsGift),
                      IsSpecial = detailGroup.Any(detail => detail.IsSpecial),
                      IsOnSale = detailGroup.Any(detail => detail.IsOnSale),
                      IsPurchaseLimit = detailGroup.Any(d => d.MiaoshaLimitCount > 0m || d.SpecialLimitCount > 0m),
                  };
                  // A limit quantity is kept only when its matching flag is set. For example, a
                  // row with MiaoshaLimitCount 5 but IsMiaosha false gets LimitPurchaseQty 0.
                  model.Details = detailGroup.Select(detail => new OrderDetailProductPriceModel
                  {
                      OriginalPrice = detail.OriginalPrice,
                      Price = detail.Price,
                      Quantity = detail.Qty,
                      UnitName = detail.UnitName,
                      LimitPurchaseQty = detail.IsMiaosha ? detail.MiaoshaLimitCount : 0m,
                      TotalLimitPurchaseQty = detail.IsSpecial ? detail.SpecialLimitCount : 0m,
                      MinPurchaseQty = detail.SpecialStartCount,
                      RealDeliverQuantity = detail.ShipQty,
                      SignReceivingQuantity = detail.SignQty,
                      TotalAmount = detail.Amount

                  }.Run()).ToList();
                  // Details cannot be empty here because every group has at least one row.
                  var lastModel = model.Details[^1];
                  lastModel.IsLast = true;
                  return model;
              })
              .ToList();
    }

    /// <summary>
    /// With no current address, AddressId becomes 0 and the contact fields become null. A null
    /// SelectedCoupons gives null coupon ids. Details flattens the units of every product into one
    /// list.
    /// </summary>
    public static SubmitOrderDto ConvertToSubmitOrder(this OrderModel model)
    {
        return new SubmitOrderDto
        {
            CustId = PreferenceService.CustomerId,
            CompanyId = PreferenceService.CompanyId,
            AddressId = model.CurrentAddress?.Id ?? 0,
            Address = model.CurrentAddress?.Address,
            Contactor = model.CurrentAddress?.Linkman,
            TelePhone = model.CurrentAddress?.Phone,
            DeliveryType = model.DeliverType.ToBackEndString(),
            Freight = model.DeliverType == DeliverType.ZhiQu ? 0m : model.ShippingCost ?? 0m,
            IsOpenOnlinePayment = model.IsOnlinePaymentOpen,
            FirstPartPayableAmount = model.PayMethod == PayMethod.WeChatPublicOffline ? 0m : model.ResolveActualAmount,
            LastPartPayableAmount = model.FinalPayment,
            PayType = model.PayMethod,
            Remark = model.Remark,
            ShopCustomerCouponIds = model.SelectedCoupons?.Select(c => c.Id).ToList(),
            CouponAmount = model.Coupon,
            Details = model.Products.SelectMany(p => p.Units?.Select(u => u.ProjectedAs<SubmitProductDetailDto>()))
                                        .ToList()
        };
    }

    /// <summary>
    /// A null DTO leaves the model untouched. Otherwise the DTO is mapped onto the model first, and
    /// the photo and spec collections are rebuilt after that, so the mapper's values for them are
    /// replaced. Run is called last, once everything is filled in.
    /// </summary>
    public static void Apply(this AfterSaleApplyModel model, OrderDetailDto orderDetail)
    {
        var mapper = ServiceLocator.GetService<IMapper>();
        if (orderDetail is null)
            return;

        mapper.Map(orderDetail, model);
        model.ProductPhotos.Clear();
        // One photo per detail row, so unlike the other converters a product that appears twice
        // contributes two photos.
        model.ProductPhotos.AddRange(orderDetail.Details?.Select(detail => detail.PhotoPathUrl), NotifyCollectionChangedAction.Add);
        var specDetails = mapper.Map<List<SpecDetailModel>>(orderDetail.Details);
        if (specDetails != null)
        {
            // Rows with nothing actually received are dropped before the count and the grouping.
            // For example, quantities 2 and 3 with received quantities 1 and 0 leave only the
            // first row, so ProductPieces is 2.
            specDetails.RemoveAll(spec => spec.ActualReceivedQty <= 0);
            if (specDetails.Any())
            {
                // The last row overall is also the last row of its own group, so this agrees with
                // the per-group flag set below.
                specDetails[^1].IsLast = true;
            }
            model.ProductPieces = specDetails.Sum(spec => spec.Quantity);

            var specs = specDetails.GroupBy(spec => new
            {
                spec.ProductId,
                IsGift = spec.IsGift
            })
                .Select(group =>
                {
                    var projectSpec = group.FirstOrDefault();
                    var spec = new AfterSaleProductSpecModel
                    {
                        ProductName = projectSpec.ProductName,
                        ProductId = projectSpec.ProductId,
                        ProductImage = projectSpec.ProductImage,
                        Details = group.ToList()
                    };
                    var detail = spec.Details;
                    detail[^1].IsLast = true;
                    return spec;
                })
                .ToList();
            // Specs is replaced only inside this branch, so a null mapping result leaves the
            // previous specs in place.
            model.Specs.Clear();
            model.Specs.AddRange(specs, NotifyCollectionChangedAction.Add);
        }

        model.Run();
    }


    /// <summary>
    /// Returns early on a null DTO. Nullable refund amounts default to 0. The spec list is rebuilt
    /// only for refund-goods after-sales that have refund details, so for other types its earlier
    /// contents remain.
    /// </summary>
    public static void Apply(this AfterSaleDetailModel model, AfterSaleDetailDto detailDto)
    {
        if (detailDto is null)
            return;
        var mapper = ServiceLocator.GetService<IMapper>();
        
        model.Remark = detailDto.AfterSalesRemark;
        model.ApplyAmount = detailDto.ApplyRefundAmount ?? 0m;
        model.ApplyTime = detailDto.ApplyRefundTime;
        model.OfflineAmount = detailDto.OfflineRefundAmount ?? 0m;
        model.OnlineAmount = detailDto.OnlineRefundAmount ?? 0m;
        model.OrderAmount = detailDto.TotalAmount;
        model.AfterSaleType = detailDto.AfterSalesType;
        model.AfterSaleState = detailDto.AfterSalesStatus;
        model.AfterSaleTypeName = detailDto.AfterSalesTypeName;
        model.AlreadyPaidAmount = detailDto.PayedAmount;
        model.AfterSaleStateName = detailDto.AfterSalesStatusName;
        model.OrderTime = detailDto.CreateTime;
        model.OrderNumber = detailDto.BillNo;
        model.RefundAmount = detailDto.RefundAmount ?? 0m;
        if (detailDto.AfterSalesType == AfterSaleType.RefundGoods && detailDto.RefundDetails is not null)
        {
            var details = mapper.Map<List<DetailSpecDetailModel>>(detailDto.RefundDetails);
            model.ProductSpecList.Clear();
            // Grouped by product and gift flag as above. The last row of each group is flagged
            // IsLast.
            var specList = details.GroupBy(detail => new
            {
                detail.ProductId,
                detail.IsGift
            })
                .Select(detail =>
                {
                    var detailFirst = detail.FirstOrDefault();
                    var detailModel = new AfterSaleDetailProductSpecModel
                    {
                        ProductId = detailFirst.ProductId,
                        ProductImage = detailFirst.ProductImage,
                        ProductName = detailFirst.ProductName,
                        Details = detail.ToList()
                    };
                    var details = detailModel.Details;
                    details[^1].IsLast = true;
                    return detailModel;
                });
            // specList is a deferred query, so the grouping and the IsLast marking run only when
            // AddRange enumerates it.
            model.ProductSpecList.AddRange(specList, NotifyCollectionChangedAction.Add);
        }
        if (detailDto.AllDetails is not null)
        {
            model.ProductPhotoList.Clear();
            // One photo per distinct ProdId, taken from its first row. ProductPieces, below, sums
            // Qty over every row without merging.
            model.ProductPhotoList.AddRange(detailDto.AllDetails.GroupBy(detail => detail.ProdId)
                                         .Select(detail => detail.FirstOrDefault()?.PhotoPathUrl),
                                         NotifyCollectionChangedAction.Add);

            model.ProductPieces = detailDto.AllDetails.Sum(detail => detail.Qty);
        }
    }

    /// <summary>
    /// Same photo and piece-count logic as the after-sale detail, but with no spec list. A null DTO
    /// leaves the model unchanged.
    /// </summary>
    public static void Apply(this RefundDetailModel model, RefundDetailDto refundDetailDto)
    {
        if (refundDetailDto is null)
            return;

        model.OrderAmount = refundDetailDto.TotalAmount;
        model.AlreadyPaidAmount = refundDetailDto.PayedAmount;
        model.RefundAmount = refundDetailDto.RefundAmount;
        model.OrderNumber = refundDetailDto.BillNo;
        model.OrderTime = refundDetailDto.CreateTime;
        model.RefundState = refundDetailDto.RefundStatus;
        model.RefundStateName = refundDetailDto.RefundStatusName;

        if (refundDetailDto.AllDetails is not null)
        {
            model.ProductPhotoList.Clear();
            model.ProductPhotoList.AddRange(refundDetailDto.AllDetails.GroupBy(detail => detail.ProdId)
                                         .Select(detail => detail.FirstOrDefault()?.PhotoPathUrl),
                                         NotifyCollectionChangedAction.Add);

            model.ProductPieces = refundDetailDto.AllDetails.Sum(detail => detail.Qty);
        }
    }

    /// <summary>
    /// ProductCount is the number of distinct ProdIds, since there is one photo per product,
    /// including null URLs. For example, rows for products 7, 7 and 9 give 2. Count, quantity and
    /// amount are set only when Details is present, and otherwise keep their defaults.
    /// </summary>
    public static AfterSaleItemModel MapTo(this OrderListItemDto dto)
    {
        var model = new AfterSaleItemModel
        {
            CreateTime = dto.CreateTime,
            OrderStatus = dto.ShopOrderStatus,
            OrderId = dto.Id
        };
        model.ProductPhotos.Clear();
        if (dto.Details is not null)
        {
            model.ProductPhotos.AddRange(dto.Details.GroupBy(detail => detail.ProdId)
                                                .Select(group => group.FirstOrDefault()?.PhotoPathUrl),
                                                NotifyCollectionChangedAction.Add);
            model.ProductCount = model.ProductPhotos.Count;
            model.TotalProductQuantity = dto.TotalQty;
            model.ActualPaymentAMount = dto.TotalAmount;
        }
        model.HasRefund = dto.IsHasRefund;
        model.IsAfterSaleApplied = dto.IsApplyAfterSales;
        return model;
    }

    /// <summary>
    /// Field-by-field copy with renames, for example ThresholdAmount becomes BarrierAmount and
    /// Amount becomes ReduceAmount.
    /// </summary>
    public static OrderCouponModel Map(this OrderCouponDto couponDto) =>
        new()
        {
            Id = couponDto.Id,
            BarrierAmount = couponDto.ThresholdAmount,
            ReceivingStartTime = couponDto.ReceiveBeginTime,
            ReceivingEndTime = couponDto.ReceiveEndTime,
            ReduceAmount = couponDto.Amount,
            UsingStartTime = couponDto.EffectiveBeginTime,
            UsingEndTime = couponDto.EffectiveEndTime,
            Name = couponDto.CouponName,
            CouponId=couponDto.CouponId,
            Type=couponDto.Type,
            ApplyType=couponDto.ApplyType,
            IsAllowSampleTypeRepeat=couponDto.IsAllowSampleTypeRepeat,
            IsAllowSelfRepeat=couponDto.IsAllowSelfRepeat,
        };
}
