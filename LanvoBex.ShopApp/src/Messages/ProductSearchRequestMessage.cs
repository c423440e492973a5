using LanvoBex.ShopApp.Common;

namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 商品搜索请求消息
    /// </summary>
    public class ProductSearchRequestMessage
    {
        /// <summary>
        /// 搜索关键词
        /// </summary>
        public string Keyword { get; set; } = default!;

        /// <summary>
        /// 搜索排序字段
        /// </summary>
        public string SortField { get; set; } = default!;

        /// <summary>
        /// 搜索排序顺序
        /// </summary>
        public SortType SortType { get; set; }

        /// <summary>
        /// 是否排除缺货商品
        /// </summary>
        public bool ExcludeOutOfStock { get; set; }

        /// <summary>
        /// 一级分类ID
        /// </summary>
        public long PrimaryCategoryId { get; set; }

        /// <summary>
        /// 二级分类ID
        /// </summary>
        public long SecondaryCategoryId { get; set; }

        /// <summary>
        /// 三级分类ID
        /// </summary>
        public long TertiaryCategoryId { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 查询类别
        /// </summary>
        public ProductQueryType QueryType { get; set; }

        /// <summary>
        /// 优惠券ID
        /// </summary>
        public long CouponId { get; set; }

        /// <summary>
        /// 商品条形码
        /// </summary>
        public string? Barcode { get; set; }

        /// <summary>
        /// The view model that asks for the search; only its page's list answers.
        /// </summary>
        public object Sender { get; set; }

    }
}
