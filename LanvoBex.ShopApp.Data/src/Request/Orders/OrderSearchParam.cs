namespace LanvoBex.ShopApp.Data.Request.Orders
{
    /// <summary>
    /// 获取当前指定用户在指定体系下的订单列表
    /// </summary>
    public class OrderSearchParam
    {
        /// <summary>
        /// 1=我的销售订单，2、3=其他体系订单；该参数为商城客户经理订单模块参数（必填）
        /// </summary>
        public List<int> SourceSysTypes { get; set; } = null!;
        /// <summary>
        /// 排序方式（必填）: asc 或 desc
        /// </summary>
        public string Sort { get; set; } = "asc";
        /// <summary>
        /// 当前页面面码（必填）
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 当前页面数码（必填）
        /// </summary>
        public int PageNum { get; set; }
        /// <summary>
        /// 订单/发货/退货单号 或客户名称
        /// </summary>
        public string BillNoOrName { get; set; } = null!;
        /// <summary>
        ///     -3：历史订单
        ///     -2=待审核，
        ///     -1=已关闭，
        ///     ：0=未提交，
        ///     1：已提交，
        ///     2：已复核，
        ///     3：已审核，
        ///     4：已发货，
        ///     5：已作废,
        ///     6：已退回（该参数为商城客户经理订单模块参数（必填）
        /// </summary>
        public int ShopOrderStatus { get; set; }

    }
}
