using System.Collections.Generic;
using LanvoBex.ShopApp.Data.Promotion;

namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// 商品基础信息，非客户扩展信息
    /// </summary>
    public class ProductMetadataDto
    {
        /// <summary>
        /// 商品编码；铁道系统Id
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 商品简称
        /// </summary>
        public string SimpleName { get; set; }
        /// <summary>
        /// Sap商品编号
        /// </summary>
        public string SapCode { get; set; }
        /// <summary>
        /// 是否品牌方商品
        /// </summary>
        public bool IsWelnoto { get; set; }
        /// <summary>
        /// 是否称重商品
        /// </summary>
        public bool IsWeight { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string ProdBrandName { get; set; }
        /// <summary>
        /// 品种
        /// </summary>
        public string ProdBreedName { get; set; }
        /// <summary>
        /// 商品类目
        /// </summary>
        public string ProdCategoryName { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string ProdSpecName { get; set; }
        /// <summary>
        /// Tax rate id; TaxRate holds its display name.
        /// </summary>
        public long TaxRateId { get; set; }
        /// <summary>
        /// 商品税率名称
        /// </summary>
        public string TaxRate { get; set; }
        public string MinBarCode { get; set; }
        /// <summary>
        /// 商品保质期；13-02-22改为保质期天数
        /// </summary>
        public int? QualityGuarantePeriod { get; set; }
        /// <summary>
        /// 商品保质期，单位小时
        /// </summary>
        public int? QualityGuarantePeriodHour { get; set; }
        /// <summary>
        /// 商品毛重
        /// </summary>
        public decimal? GrossWeight { get; set; }
        /// <summary>
        /// 商品净重
        /// </summary>
        public decimal? NetWeight { get; set; }

        public List<ProductCouponDto> Coupons { get; set; }
    }
}
