using System;
using System.Collections.Generic;
using LanvoBex.ShopApp.Data.Enums.Products;


namespace LanvoBex.ShopApp.Data.Promotion
{
    /// <summary>
    /// 促销活动的时间段和规则
    /// </summary>
    public class PromotionActivityDto
    {
        /// <summary>
        /// 促销时间开始
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 促销时间结束
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 赠品促销名字（UI上直接拼接在赠品显示界面）
        /// </summary>
        public string GiftPromotionName { get; set; }
        /// <summary>
        /// 赠品规则是否包含金额门槛或者包邮
        /// </summary>
        public bool GiftPromotionIsMixed { get; set; }
        /// <summary>
        /// 赠品的策略类型
        /// </summary>
        public GiftRuleType GiftPromotionRuleType { get; set; }
        /// <summary>
        /// 赠品促销规则的阶梯，上判断下
        /// </summary>
        public List<PromotionRuleDto> Rules { get; set; }
    }
}
