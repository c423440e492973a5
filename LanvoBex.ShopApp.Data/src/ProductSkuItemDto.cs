/*
 * One sellable unit of a product with its price, cart quantity and promotion data. Id, Name, Type,
 * Factor, Price and Quantity bind only from the JSON keys ShopProductUnitId, UnitName, UnitType,
 * UnitFactor, SalePrice and InCartCount. Promotion carries the offer details, and UserLimitCount
 * reads its limit through it.
 */
using LanvoBex.ShopApp.Common;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// 商品单位
    /// </summary>
    public class ProductSkuItemDto : BaseDto<long>
    {
        /// <summary>
        /// 商品明细单位表Id
        /// </summary>
        [JsonProperty("ShopProductUnitId")]
        public override long Id { get; set; }
        /// <summary>
        /// 最小单位名称
        /// </summary>
        [JsonProperty("UnitName")]
        public string Name { get; set; }
        /// <summary>
        /// 商品最小单位类型
        /// </summary>
        [JsonProperty("UnitType")]
        public ProductUnitType Type { get; set; }
        /// <summary>
        /// 最小单位是基本单位的倍数
        /// </summary>
        [JsonProperty("UnitFactor")]
        public decimal Factor { get; set; }

        /// <summary>
        /// 库存最小单位换算系数
        /// </summary>
        public decimal MinUnitFactor { get; set; }

        /// <summary>
        /// 库存最小单位名称
        /// </summary>
        public string MinUnitName { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        [JsonProperty("SalePrice")]
        public decimal? Price { get; set; }
        /// <summary>
        /// 商品购物车数量；售价为空是返回
        /// </summary>
        [JsonProperty("InCartCount")]
        public decimal? Quantity { get; set; }

        public decimal? OriginalPrice { get; set; }

        public decimal? PromotionTotalCount { get; set; }

        /// <summary>
        /// Computed on each read: null when Promotion is null, else LimitBuyCount, which is 0 if
        /// never set. It has no setter, so Newtonsoft.Json writes it out but does not read it back
        /// in.
        /// </summary>
        public decimal? UserLimitCount => this.Promotion?.LimitBuyCount; 

        public decimal? PromotionRemainingCount { get; set; }

        public ProductPromotion Promotion { get; set; }
    }

    /// <summary>
    /// Promotion details held by ProductSkuItemDto.Promotion.
    /// </summary>
    public class ProductPromotion
    {
        public decimal MiaoshaPrice { get; set; }
        public decimal SpecialPrice { get; set; }
        public long GiftPromotionId { get; set; }
        public List<CouponBaseDto> Coupons { get; set; }
        public bool HaveCoupon { get; set; }

        public decimal LimitBuyCount { get; set; }

        public decimal? SpecialMinBuyCount { get; set; }
    }


}
