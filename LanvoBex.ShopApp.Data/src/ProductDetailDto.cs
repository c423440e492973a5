using System.Collections.Generic;
using Newtonsoft.Json;
using LanvoBex.ShopApp.Data.Product;

namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// 商品对应客户查询详情
    /// </summary>
    public class ProductDetailDto: ProductBaseDto
    {
        /// <summary>
        /// 公司 Id
        /// </summary>
        public long CompanyId { get; set; }
        /// <summary>
        /// 商品主表Id
        /// </summary>
        public long ProdId { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// 商品备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 是否被收藏
        /// </summary>
        public bool IsCollected { get; set; }
        /// <summary>
        /// 近30天销量，最小单位
        /// </summary>
        [JsonProperty("LastThirtyDaysSaleMinUnitQty")]
        public int SaleQuantityIn30Days { get; set; }
        /// <summary>
        /// 库存
        /// </summary>
        [JsonProperty("StockSumQty")]
        public override decimal TotalStock { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public List<ProductUnitPriceDto> UnitPrices { get; set; }
        /// <summary>
        /// 商品信息
        /// </summary>
        public ProductMetadataDto Product { get; set; }
        /// <summary>
        /// 分类
        /// </summary>
        public List<ProductDetailCategoryDto> Categorys { get; set; }
    }
}
