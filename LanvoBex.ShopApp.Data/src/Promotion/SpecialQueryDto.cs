namespace LanvoBex.ShopApp.Data.Promotion
{
    /// <summary>
    /// 根据特价条件商品查询入参Dto
    /// </summary>
    public class SpecialQueryDto
    {
        /// <summary>
        /// 促销Id
        /// </summary>
        public long PromotionId { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int PageNum { get; set; }
        /// <summary>
        /// 页容量
        /// </summary>
        public int PageSize { get; set; } = 10;
    }
}
