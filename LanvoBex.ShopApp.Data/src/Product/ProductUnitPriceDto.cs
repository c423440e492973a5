using LanvoBex.ShopApp.Data.Promotion;
using LanvoBex.ShopApp.Common;


namespace LanvoBex.ShopApp.Data.Product
{
    /// <summary>
    /// 商品规格和商品SKU，单位价格传输实体
    /// </summary>
    public class ProductUnitPriceDto
    {
        /// <summary>
        /// 单位Id
        /// </summary>
        public long ShopProductUnitId { get; set; }
        /// <summary>
        /// 单位类型大、中、小
        /// </summary>
        public ProductUnitType UnitType { get; set; }
        /// <summary>
        /// 规格Id
        /// </summary>
        public long UnitId { get; set; }
        /// <summary>
        /// 规格名称
        /// </summary>
        public string UnitName { get; set; }
        /// <summary>
        /// 转换系数
        /// </summary>
        public decimal UnitFactor { get; set; }
        /// <summary>
        /// 商品ITEMCODE
        /// </summary>
        public string ShopProdCode { get; set; }
        /// <summary>
        /// 商品条码
        /// </summary>
        public string ShopBarCode { get; set; }
        /// <summary>
        /// 价格集ID
        /// </summary>
        public long PriceSetId { get; set; }
        /// <summary>
        /// 规格净重
        /// </summary>
        public decimal NetWeight { get; set; }
        //售价
        public decimal SalePrice { get; set; }
        /// <summary>
        /// 最小单位换算系数
        /// </summary>
        public decimal MinUnitFactor { get; set; }
        /// <summary>
        /// 最小单位显示 
        /// </summary>
        public string MinUnitName { get; set; }
        /// <summary>
        /// 在购物车中数量
        /// </summary>
        public decimal? InCartCount { get; set; }
        /// <summary>
        /// 原售价
        /// </summary>
        public decimal? OriginalPrice { get; set; }
        /// <summary>
        /// 活动总数
        /// </summary>
        public int? PromotionTotalCount { get; set; }
        /// <summary>
        /// 会员每人限购
        /// </summary>
        public int? UserLimitCount { get; set; }
        /// <summary>
        /// 活动剩余数量
        /// </summary>
        public int? PromotionRemainingCount { get; set; }
        /// <summary>
        /// 促销
        /// </summary>
        public PromotionDto Promotion { get; set; }
    }
}
