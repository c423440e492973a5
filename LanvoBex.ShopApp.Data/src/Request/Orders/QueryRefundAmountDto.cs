using System.Collections.Generic;
using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Data.Request.Orders
{ 
    /// <summary>
    /// 查询售后最大金额入参dto
    /// </summary>
    public class QueryRefundAmountDto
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
        /// 发货单明细
        /// </summary>
        public List<SubmitAfterSaleSpecDto> Details { get; set; }
    }
}
