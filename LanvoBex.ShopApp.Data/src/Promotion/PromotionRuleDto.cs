using System;
using System.Collections.Generic;


namespace LanvoBex.ShopApp.Data.Promotion
{
    /// <summary>
    /// 促销规则传输实体
    /// </summary>
    public class PromotionRuleDto
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 促销ID
        /// </summary>
        public long PromotionId { get; set; }

        /// <summary>
        /// 赠品且金额满多少元 Threshold+TotalCount
        /// </summary>
        public decimal Threshold { get; set; }
        /// <summary>
        /// 命中次数（倍数、整单件数等） HitCount + MaxLoopCount
        /// </summary>
        public decimal? HitCount { get; set; }
        /// <summary>
        /// 循环计算的最大倍数 MaxLoopCount
        /// </summary>
        public decimal? MaxLoopCount { get; set; }
        /// <summary>
        /// 赠品数量 Rule.TotalCount
        /// </summary>
        public decimal TotalCount { get; set; }
        /// <summary>
        /// 赠品明细
        /// </summary>
        public List<PromotionGiftDto> Gifts { get; set; }  
    }
}
