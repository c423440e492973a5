using System;
using System.Collections.Generic;

namespace LanvoBex.ShopApp.Data.Orders
{
    /// <summary>
    /// 退款详情
    /// </summary>
    public class RefundDetailDto
    {
        /// <summary>
        /// 退款状态
        /// </summary>
        public int RefundStatus { get; set; }
        /// <summary>
        /// 退款状态名称
        /// </summary>
        public string RefundStatusName { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        public decimal RefundAmount { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string BillNo { get; set; }
        /// <summary>
        /// 下单时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 实付金额
        /// </summary>
        public decimal PayedAmount { get; set; }
        /// <summary>
        /// 商品总额
        /// </summary>
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// 发货单明细
        /// </summary>
        public List<ShopOrderAfterSalesInfoAllDetailDto> AllDetails { get; set; }
    }
}
