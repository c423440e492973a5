using LanvoBex.ShopApp.Data.Enums.Promotion;

namespace LanvoBex.ShopApp.Data.Promotion
{
    /// <summary>
    /// 根据秒杀条件商品查询入参Dto
    /// </summary>
    public class TimeLimitSecondsKillQueryDto
    {

        /// <summary>
        /// 状态
        /// </summary>
        public PromotionStatus Status { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int PageNum { get; set; }
        /// <summary>
        /// 页容量
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 促销ID
        /// </summary>
        public long PromotionId { get; set; }


    }
}
