/*
 * Copies a product detail DTO from the server into the detail page model, and maps promotion
 * activities, their rules and gifts, and two kinds of coupon DTO into display models. MapFrom
 * drives the work. It uses the service-located AutoMapper for photos and unit prices and the Map
 * overloads here for coupons and activities. It then works out flash-sale state, the displayed
 * price and the description. Activity mapping nests: each activity maps its rules, and each rule
 * maps its gifts.
 */
using AutoMapper;

using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Common;
using LanvoBex.ShopApp.Data.Product;
using LanvoBex.ShopApp.Data.Promotion;
using LanvoBex.ShopApp.Models.Common;
using LanvoBex.ShopApp.Models.Sales;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace LanvoBex.ShopApp.Extensions
{
    public static class ProductModelExtension
    {
        public static void MapFrom(this ProductDetailModel self, ProductDetailDto dto)
        {
            // Photos are sorted by ProdType before mapping, so the photo list keeps that order.
            var imageUrls = global::ServiceLocator.GetService<IMapper>().Map<List<ProductPhotoModel>>((dto.Photos.OrderBy(d => d.ProdType)));

            //单位价格
            var unitPrice = global::ServiceLocator.GetService<IMapper>().Map<List<ProductUnitPriceModel>>(dto.UnitPrices);

            self.SetPhotos(imageUrls);
            self.UnitPriceModels = unitPrice;
            self.Title = dto.Product.Name;
            self.SimpleName = dto.Product.SimpleName;
            self.SalesVolumeMoth = dto.SaleQuantityIn30Days;
            self.VarietyName = dto.Product.ProdBreedName;
            self.CategoryName = dto.Product.ProdCategoryName;
            self.BarCode = dto.Product.MinBarCode;
            self.IsWelnoto = dto.Product.IsWelnoto;
            // Coupons stays null when the product carries no coupon list.
            self.Coupons = dto.Product.Coupons?.Select(coupon => coupon.Map())?.ToList();
            self.IsHotSale = false;//默认不是限时秒杀商品
            //秒杀
            var specialPrice = dto.UnitPrices?.FirstOrDefault(p => p?.Promotion?.MiaoshaId > 0);
            if (specialPrice is not null)
            {
                //秒杀商品
                self.IsFlashSale = true;

                // Remaining time is measured from the local clock. If the end time has already
                // passed, the check below clears IsFlashSale again, but the time string is still
                // set.
                self.FlashSaleRemainTime = specialPrice.Promotion.MiaoshaEndTime - DateTime.Now;
                self.FlashSaleTimeStr = self.FlashSaleRemainTime.Value.ToUnitStringShort(true);
                self.IsFlashSale = self.IsFlashSale && self.FlashSaleRemainTime.Value.TotalSeconds > 0;
            }
            //商品是否有促销活动: 秒杀/特价/优惠券
            self.IsSalePromotion = dto.UnitPrices?.Any(p =>
            {
                // A unit price counts as promoted when it has a special-price or gift promotion id
                // above zero or a coupon flag. A flash-sale id alone does not set IsSalePromotion,
                // and a null UnitPrices list gives false.
                if (p.Promotion is not null)
                {
                    return (p.Promotion.SpecialId > 0 || p.Promotion.GiftPromotionId > 0 || p.Promotion.HaveCoupon == true);
                }
                return false;
            }) is true;

            //获取限抢数量，就一种限抢时间，并且特价，促销优先显示价格
            self.MiaoshaLimitBuyQuantity = dto.UnitPrices?.FirstOrDefault(p => p?.Promotion?.MiaoshaId > 0)?.Promotion?.LimitBuyCount.Trim();


            //原先售价
            var originalPrice = self.OriginalPrice;
            // The shown price starts from OriginalPrice and is replaced by the model's current
            // RealPrice when unit prices exist. It is then overridden by the lowest flash-sale
            // price, or failing that by the lowest special price. For example, flash-sale prices
            // 9.9 and 12 give 9.9; with none, special prices 15 and 18 give 15.
            if (dto.UnitPrices is not null)
            {
                if (dto.UnitPrices.Count > 0)
                {
                    originalPrice = self.RealPrice;
                }
                //如果有秒杀价
                var miaoshaPrice = dto.UnitPrices?.Where(p => p?.Promotion?.MiaoshaPrice > 0)
                    .MinBy(u => u.Promotion?.MiaoshaPrice)?.Promotion?.MiaoshaPrice;
                // When no unit price has a flash-sale price, the result is null, which compares as
                // false, so the special-price branch runs.
                if (miaoshaPrice > 0)
                {
                    originalPrice = miaoshaPrice.Value;
                }
                else
                {
                    //优先显示特价
                    var specialPrices = dto.UnitPrices?.Where(p => p?.Promotion?.SpecialPrice > 0)
                         .MinBy(u => u.Promotion?.SpecialPrice)?.Promotion?.SpecialPrice;
                    if (specialPrices > 0)
                    {
                        originalPrice = specialPrices.Value;
                    }
                }
            }
            //实际价格

            self.RealPrice = originalPrice;

            if (!string.IsNullOrEmpty(dto.Desc))
            {
                if (!dto.Product.IsWelnoto)
                {
                    // Fixed widths in the HTML become full width; for example "width: 640px;"
                    // turns into "width:100%;". The other descriptions are parsed as JSON into the
                    // structured description instead.
                    self.InHouseDesc = Regex.Replace(dto.Desc, "width:[\\s\\r]*[\\d]+[\\w]+;", "width:100%;");
                }
                else
                {
                    self.Desc = JsonConvert.DeserializeObject<ProductDetailDescModel>(dto.Desc);
                }
            }
            
            // Activities from every unit price are flattened into one list, and a unit price
            // without a promotion or activities adds nothing.
            self.PromotionalActivities = dto.UnitPrices?.SelectMany(u => u.Promotion?.Activities?.Select(rule => rule.Map())
            ?? new List<PromotionalActivityModel>()).ToList();
            if (self.PromotionalActivities is not null)
            {
                for (var ruleIndex = 0; ruleIndex < self.PromotionalActivities.Count; ruleIndex++)
                {
                    var activity = self.PromotionalActivities[ruleIndex];
                    // Titles come from the gift promotion name, so an activity without one gets a
                    // numbered placeholder from its 1-based position; the third activity gets
                    // number 3.
                    if (activity.Title is null)
                    {
                        activity.Title = $"活动{ruleIndex + 1}";
                    }
                }
            }
            self.IsCollected = dto.IsCollected;
            // IsDomestic is always set true here, so DomesticName always gets the first label.
            self.IsDomestic = true;
            self.DomesticName = self.IsDomestic ? "国产" : "非国产";
            self.IsStandard = dto.Product.IsWeight;
            // Relies on IsWelnoto, which is copied from the product earlier in this method.
            self.StandardName = self.IsWelnoto ? "康拓商品" : "非康拓商品";
            self.ProductId = dto.Id;
            self.StoreTemp = "--";
        }

        public static PromotionalActivityModel Map(this PromotionActivityDto promotion)
        {
            var activityModel = new PromotionalActivityModel()
            {
                GiftPromotionName = promotion.GiftPromotionName,
                Title = promotion.GiftPromotionName,
                GiftPromotionRuleType = promotion.GiftPromotionRuleType,
                StartTime = promotion.StartTime,
                EndTime = promotion.EndTime,
            };
            // Each rule receives its parent activity so it can copy the activity's mixing flag,
            // and Rules stays null when the DTO has none.
            activityModel.Rules = promotion?.Rules?.Select(rule => rule.Map(promotion)).ToList();
            return activityModel;
        }
        public static PromotionalRuleModel Map(this PromotionRuleDto rule, PromotionActivityDto promotion)
        {
            // The reach unit is a fixed label, and Gifts stays null when the rule lists no gifts.
            var ruleModel = new PromotionalRuleModel()
            {
                ReachQuantity = rule.Threshold,
                ReachUnitName = "件",
                Gifts = rule.Gifts?.Select(gift => gift.Map()).ToList(),
                GiftPromotionIsMixed = promotion.GiftPromotionIsMixed,
                MaxLoopCount = rule.MaxLoopCount,
                Total = rule.TotalCount
            };
            return ruleModel;
        }
        public static PromotionGiftModel Map(this PromotionGiftDto giftDto)
        {
            return new PromotionGiftModel()
            {
                ProductName = giftDto.ProductName,
                UnitName = giftDto.UnitName,
                UnitId = giftDto.ShopProductUnitId,
                Quantity = giftDto.GiftQty
            };
        }

        public static ProductCouponModel Map(this ProductCouponDto productCouponDto)
        {
            return new ProductCouponModel()
            {
                Id = productCouponDto.Id,
                BarrierAmount = productCouponDto.ThresholdAmount,
                ReceivingStartTime = productCouponDto.ReceiveBeginTime,
                ReceivingEndTime = productCouponDto.ReceiveEndTime,
                ReduceAmount = productCouponDto.Amount,
                UsingStartTime = productCouponDto.EffectiveBeginTime,
                UsingEndTime = productCouponDto.EffectiveEndTime,
                Name = productCouponDto.Name
            };
        }

        public static ProductCouponModel Map(this CouponItemDto productCouponDto)
        {
            // Missing time values fall back to DateTime.MinValue. IsPickedUpOver is true only when
            // customer statistics exist and the received count reaches the maximum; for example, a
            // maximum of 1 with 1 received gives true.
            return new ProductCouponModel()
            {
                Id = productCouponDto.Id,
                BarrierAmount = productCouponDto.ThresholdAmount,
                ReceivingStartTime = productCouponDto.ReceiveBeginTime ?? DateTime.MinValue,
                ReceivingEndTime = productCouponDto.ReceiveEndTime ?? DateTime.MinValue,
                ReduceAmount = productCouponDto.Amount,
                UsingStartTime = productCouponDto.EffectiveBeginTime ?? DateTime.MinValue,
                UsingEndTime = productCouponDto.EffectiveEndTime ?? DateTime.MinValue,
                Name = productCouponDto.Name,
                //已经领完
                IsPickedUpOver = productCouponDto.CustomerStatistics is not null &&
                (productCouponDto.CustomerStatistics.ReveiveCount >= productCouponDto.MaxReceiveQuantity)
            };
        }
    }
}
