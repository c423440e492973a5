using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.ViewModels.Sales;

namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 商品详情画板桥接消息
    /// </summary>
    public class ProductDetailBridgeMessage
    {
        /// <summary>
        /// 商品详情ID
        /// </summary>
        public long ProductDetailId { get; set; }

        /// <summary>
        /// 一级类别ID
        /// </summary>
        public long FirstCategoryId { get; set; }

        /// <summary>
        /// 二级类别ID
        /// </summary>
        public long SecondCategoryId { get; set; }

        /// <summary>
        /// 三级类别ID
        /// </summary>
        public long ThirdCategoryId { get; set; }

        /// <summary>
        /// 商品详情视图模型
        /// </summary>
        public ProductDetailViewModel ViewModel { get; set; } = default!;
    }
}
