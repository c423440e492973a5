using LanvoBex.ShopApp.Data.Promotion;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// 客户商品查询
    /// </summary>
    public class ProductItemDto : ProductBaseDto
    {
        /// <summary>
        /// 商品Id
        /// </summary>
        [JsonProperty("ShopProductId")]
        public override long Id { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("ProdName")]
        public string Name { get; set; }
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
        /// 总库存
        /// </summary>
        [JsonProperty("StockSumQty")]
        public override decimal TotalStock { get; set; }
        /// <summary>
        /// 单位价格
        /// </summary>
        [JsonProperty("UnitPrices")]
        public override List<ProductSkuItemDto> Skus { get; set; }
        /// <summary>
        /// 商品已下单数量
        /// </summary>
        public decimal? SalesQty { get; set; }
        /// <summary>
        /// 客户下单数
        /// </summary>
        public int? CustCount { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public List<string> CustNames { get; set; }
        /// <summary>
        /// 是否为新品
        /// </summary>
        public bool IsNewProduct { get; set; }
    }

}
