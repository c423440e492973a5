using System;
using System.Collections.Generic;

namespace LanvoBex.ShopApp.Data.Promotion
{
    /// <summary>
    /// 单品等促销类型
    /// </summary>
    public class PromotionDto
    {
        /// <summary>
        /// 商品有可能存在秒杀
        /// </summary>
        public long? MiaoshaId { get; set; }
        /// <summary>
        /// 秒杀有效期起
        /// </summary>
        public DateTime MiaoshaStartTime { get; set; }
        /// <summary>
        /// 秒杀有效期止
        /// </summary>
        public DateTime MiaoshaEndTime { get; set; }
        /// <summary>
        /// 秒杀的促销价格
        /// </summary>
        public decimal? MiaoshaPrice { get; set; }
        /// <summary>
        /// 商品有可能存在特价
        /// </summary>
        public long? SpecialId { get; set; }
        /// <summary>
        /// 特价促销价格
        /// </summary>
        public decimal? SpecialPrice { get; set; }
        /// <summary>
        /// 商品有可能存在赠品+其他阶梯类型
        /// </summary>
        public long? GiftPromotionId { get; set; }
        /// <summary>
        /// 商品是否存在优惠券可领取
        /// </summary>
        public bool HaveCoupon { get; set; }
        /// <summary>
        /// 商品可购买的数量限制：秒杀的话是活动限量；非秒杀的就是正常限购，默认=Int.Max，-1不显示此字段值
        /// </summary>
        public decimal LimitBuyCount { get; set; }
        /// <summary>
        /// 特价购买起限单位数，null不显示此字段值
        /// </summary>
        public decimal? SpecialMinBuyCount { get; set; }
        /// <summary>
        /// 促销时间段（对于固定秒杀价格，以外）
        /// </summary>
        public List<PromotionActivityDto> Activities { get; set; }
    }
}
