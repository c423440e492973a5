namespace LanvoBex.ShopApp.Data.Promotion
{
    /// <summary>
    /// One promotion activity reduced to its Id and display Name, without the times or rules that
    /// other promotion types carry.
    /// </summary>
    public class SpecialActivityDto
    {
        /// <summary>
        /// 促销活动Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 促销活动名
        /// </summary>
        public string Name { get; set; }
    }
}
