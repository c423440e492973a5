namespace LanvoBex.ShopApp.Data.Promotion
{
    /// <summary>
    /// 促销赠品传输实体
    /// </summary>
    public class PromotionGiftDto
    {
        /// <summary>
        /// 店铺商品Id
        /// </summary>
        public long ShopProductId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 单位Id
        /// </summary>
        public long ShopProductUnitId { get; set; }
        /// <summary>
        /// 单位称名
        /// </summary>
        public string UnitName { get; set; }
        /// <summary>
        /// 赠送数量
        /// </summary>
        public decimal GiftQty { get; set; }
    }
}
