using System;
using System.Collections.Generic;
using LanvoBex.ShopApp.Data.Enums.Orders;


namespace LanvoBex.ShopApp.Data.Orders
{

    /// <summary>
    /// 售后详情
    /// </summary>
    public class AfterSaleDetailDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 申请售后
        /// </summary>
        public bool IsApplyAfterSales { get; set; }
        /// <summary>
        /// 售后状态  0 已申请；1已接受；2已拒绝；3解决失败；4解决成功；5已撤销  100(售后未申请)
        /// </summary>
        public AfterSaleState AfterSalesStatus { get; set; }
        /// <summary>
        /// 售后状态名称
        /// </summary>
        public string AfterSalesStatusName { get; set; }
        /// <summary>
        /// 售后类型1 仅退款；2 退货退款
        /// </summary>
        public AfterSaleType AfterSalesType { get; set; }
        /// <summary>
        /// 售后类型名称
        /// </summary>
        public string AfterSalesTypeName { get; set; }
        /// <summary>
        /// 售后原因
        /// </summary>
        public string AfterSalesRemark { get; set; }
        /// <summary>
        /// 申请退款日期
        /// </summary>
        public DateTime ApplyRefundTime { get; set; }
        /// <summary>
        /// 申请退款金额
        /// </summary>
        public decimal? ApplyRefundAmount { get; set; }

        /// <summary>
        /// 退款金额
        /// </summary>
        public decimal? RefundAmount { get; set; }

        /// <summary>
        /// 退款金额--线上
        /// </summary>
        public decimal? OnlineRefundAmount { get; set; }
        /// <summary>
        /// 退款金额--线下
        /// </summary>
        public decimal? OfflineRefundAmount { get; set; }

        /// <summary>
        /// 退款明细
        /// </summary>
        public List<ShopOrderAfterSalesInfoRefundDetailDto> RefundDetails { get; set; }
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
        /// 商品种类数
        /// </summary>
        public int ProductKindCount { get; set; }
        /// <summary>
        /// 商品总数量
        /// </summary>
        public decimal TotalQty { get; set; }
        /// <summary>
        /// 发货单明细
        /// </summary>
        public List<ShopOrderAfterSalesInfoAllDetailDto> AllDetails { get; set; }
    }

    /// <summary>
    /// 发货单明细Dto
    /// </summary>
    public class ShopOrderAfterSalesInfoAllDetailDto
    {
        /// <summary>
        /// 发货单明细Id
        /// </summary>
        public long SedoDetailId { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public long ProdId { get; set; }

        /// <summary>
        /// 是否经销商商品
        /// </summary>
        public bool IsWelnoto { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Qty { get; set; }
        /// <summary>
        /// 图片Key
        /// </summary>
        public string PhotoPath { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string PhotoPathUrl { get; set; }
    }
    /// <summary>
    /// 售后退款信息Response
    /// </summary>
    public class ShopOrderAfterSalesInfoRefundDetailDto
    {
        /// <summary>
        /// 店铺商品Id
        /// </summary>
        public long ShopProductId { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public long ProdId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProdName { get; set; }

        /// <summary>
        /// 是否经销商商品
        /// </summary>
        public bool IsWelnoto { get; set; }
        /// <summary>
        /// 店铺商品单位Id
        /// </summary>
        public long ShopProductUnitId { get; set; }
        /// <summary>
        /// 单位Id
        /// </summary>
        public long UnitId { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Qty { get; set; }
        /// <summary>
        /// 退货数量
        /// </summary>
        public decimal ReturnQty { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal BuyPrice { get; set; }
        /// <summary>
        /// 图片Key
        /// </summary>
        public string PhotoPath { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string PhotoPathUrl { get; set; }
        /// <summary>
        /// 单位换算名称
        /// </summary>
        public string UnitConvertName { get; set; }

        /// <summary>
        /// 售后退款金额
        /// </summary>
        public decimal ReturnAmount { get; set; }

        /// <summary>
        /// 是否赠品
        /// </summary>
        public bool IsGift { get; set; }

        /// <summary>
        /// 是否特价
        /// </summary>
        public bool IsOnSale { get; set; }
        /// <summary>
        /// 是否秒杀
        /// </summary>
        public bool IsMiaosha { get; set; }
    }
}
