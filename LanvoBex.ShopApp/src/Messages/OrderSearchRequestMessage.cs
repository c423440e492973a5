using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 订单搜索请求消息
    /// </summary>
    public class OrderSearchRequestMessage
    {
        /// <summary>
        /// 搜索关键词
        /// </summary>
        public string Keyword { get; set; } = default!;

        /// <summary>
        /// 搜索排序
        /// </summary>
        public SortType Sort { get; set; } = SortType.Desc;

        /// <summary>
        /// 搜索状态
        /// </summary>
        public OrderStatus Status { get; set; }

        /// <summary>
        /// 搜索订单类型
        /// </summary>
        public int SourceSystemType { get; set; }
    }
}
