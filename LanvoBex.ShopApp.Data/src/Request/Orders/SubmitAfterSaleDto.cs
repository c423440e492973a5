using System.Collections.Generic;
using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Data.Request.Orders
{
    /// <summary>
    /// 售后提交Dto
    /// </summary>
    public class SubmitAfterSaleDto
    {
        /// <summary>
        /// 经销商Id
        /// </summary>
        public long? DistributorId { get; set; }

        /// <summary>
        /// 发货单Id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 售后类型
        /// </summary>
        public AfterSaleType AfterSalesType { get; set; }

        /// <summary>
        /// 售后原因
        /// </summary>
        public string AfterSalesRemark { get; set; }

        /// <summary>
        /// 申请退款金额
        /// </summary>
        public decimal? ApplyRefundAmount { get; set; }

        /// <summary>
        /// 实际结算天数
        /// </summary>
        public int? SettleWaitDays { get; set; }

        /// <summary>
        /// 发货单明细
        /// </summary>
        public List<SubmitAfterSaleSpecDto> Details { get; set; }
    }

    /// <summary>
    /// 售后发货单明细
    /// </summary>
    public class SubmitAfterSaleSpecDto
    {
        /// <summary>
        /// 明细单Id
        /// </summary>
        public long SedoDetailId { get; set; }

        /// <summary>
        /// 退货数量
        /// </summary>
        public decimal ReturnQty { get; set; }
    }
}
