using System.Collections.Generic;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Shops;

namespace LanvoBex.ShopApp.Data.Orders
{
    /// <summary>
    /// 订单结算传输实体
    /// </summary>
    public class OrderSettlementDto
    {
        /// <summary>
        /// 价格集Id
        /// </summary>
        public long PriceSetId { get; set; }
        /// <summary>
        /// 往来账户Id
        /// </summary>
        public long CustId { get; set; }
        /// <summary>
        /// 公司Id
        /// </summary>
        public long CompanyId { get; set; }
        /// <summary>
        /// 收取优惠券金额
        /// </summary>
        public decimal CouponAmount { get; set; }
        /// <summary>
        /// 起送金额
        /// </summary>
        public decimal StartingAmount { get; set; }   
        /// <summary>
        /// 店铺地址
        /// </summary>
        public ShopAddressDto Address { get; set; }
        /// <summary>
        /// 发货单结算明细
        /// </summary>
        public List<ProductDetailDto> Details { get; set; }
        /// <summary>
        /// 是否启用支付
        /// </summary>
        public bool IsOpenOnlinePay { get; set; }
        /// <summary>
        /// 招商
        /// </summary>
        public bool IsZNA { get; set; }
        /// <summary>
        /// 商品的总数量
        /// </summary>
        public decimal TotalQty { get; set; }

        /// <summary>
        /// 商品总金额
        /// </summary>
        public decimal TotalOriginalAmount { get; set; }

        /// <summary>
        /// 所有商品的优惠总和
        /// </summary>
        public decimal TotalGoodsDiscount { get; set; }
        /// <summary>
        /// 总优惠
        /// </summary>
        public decimal AllDiscountAmount { get; set; }
        /// <summary>
        /// 运费
        /// </summary>
        public decimal Freight { get; set; }
        /// <summary>
        /// 小计
        /// <remarks>TotalOriginalAmount-TotalGoodsDiscount-CouponAmount</remarks>
        /// </summary>
        public decimal SubTotalAmount { get; set; }
        /// <summary>
        /// 定金
        /// </summary>
        public decimal? Imprest { get; set; }
        /// <summary>
        /// 总计
        /// <remarks>SubTotalAmount+Freight</remarks>
        /// </summary>
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// 首款应付款金额
        /// </summary>
        public decimal FirstPartPayableAmount { get; set; }
        /// <summary>
        /// 余款
        /// </summary>
        public decimal LastPartAmount { get; set; }
        /// <summary>
        /// 可用优惠券列表
        /// </summary>
        public List<OrderCouponDto> CouponCanUseList { get; set; }
        /// <summary>
        /// 不可用优惠券列表
        /// </summary>
        public List<OrderCouponDto> CouponCanNotUseList { get; set; }
        /// <summary>
        /// 默认支付方式
        /// </summary>
        public PayMethod? DefaultPayType { get; set; }

 }
}
