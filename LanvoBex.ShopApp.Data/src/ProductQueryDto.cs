/*
 * Filter and display options for a product query. Nullable bools and ids stay null until set, so
 * an unset option differs from false or zero. IncludeInCartCount starts as true on every new
 * instance.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using LanvoBex.ShopApp.Common;

namespace LanvoBex.ShopApp.Data
{
    public class ProductQueryDto 
    {
        public List<long> ShopProductIds { get; set; }

        public string ProdName { get; set; }

        public string SapCode { get; set; }

        /// <summary>
        /// Separate lists for first-, second- and third-level category ids, each null until set.
        /// </summary>
        public List<long> FirstCategoryIds { get; set; }

        public List<long> SecondCategoryIds { get; set; }

        public List<long> ThirdCategoryIds { get; set; }

        public long? CouponId { get; set; }

        public bool? IsWeight { get; set; }

        public bool? IsWelnoto { get; set; }

        public long? PriceSetId { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string ShopBarCode { get; set; }
        /// <summary>
        /// 是否查询商品的库存信息
        /// </summary>
        public bool? IsShowInStock { get; set; }

        /// <summary>
        /// 是否查询商品收藏；如为true，则下单数为空
        /// </summary>
        public bool? IsShowCollect { get; set; }

        /// <summary>
        /// 是否查询商品购物车数量
        /// </summary>
        public bool? IsShowInCartCount { get; set; }
        /// <summary>
        /// 查询商品购物车数量或销量时，可指定查询特定客户的数据；不传默认加载当前登录客户
        /// </summary>
        public List<long> CustIds { get; set; }

        /// <summary>
        /// 不包含购物车；区分于IsShowInCartCount字段表示返回购物车数量，这里是查询条件中不包含购物车商品
        /// </summary>
        public bool IncludeInCartCount { get; set; } = true;

        /// <summary>
        /// A nullable enum, so leaving it null is distinct from the enum's zero value.
        /// </summary>
        public ProductQueryType? QueryType { get; set; }
        public List<long> ExceptIds { get; set; }
    }
}
