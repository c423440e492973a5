namespace LanvoBex.ShopApp.Data.Enums.Promotion
{
    /// <summary>
    /// 规则类型: Repeated 每满 (every N), otherwise 满 (once at N)
    /// </summary>
    public enum PromotionRuleTypeEnum
    {
        Repeated = 1
    }

    /// <summary>
    /// 促销状态
    /// </summary>
    public enum PromotionStatus
    {
        /// <summary>
        /// 进行中 (the first tab of the flash-sale page)
        /// </summary>
        Underway = 0,
        /// <summary>
        /// 即将开始
        /// </summary>
        NotStarted = 1
    }

    /// <summary>
    /// 热销排名: rank 0, 1, 2 and the rest
    /// </summary>
    public enum HotSortType
    {
        First,
        Second,
        Third,
        Other
    }
}
