using System.Collections.Generic;
using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Data.Request.Orders
{
    /// <summary>
    /// 发货单提交Dto
    /// </summary>
    public class SubmitOrderDto
    {
        /// <summary>
        /// 价格集Id
        /// </summary>
        public long PriceSetId { get; set; }
        /// <summary>
        /// 往来账户id
        /// </summary>
        public long CustId { get; set; }
        /// <summary>
        /// 公司id
        /// </summary>
        public long CompanyId { get; set; }
        /// <summary>
        /// 收货地址Id
        /// </summary>
        public long AddressId { get; set; }
        /// <summary>
        /// 收货地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 收货人
        /// </summary>
        public string Contactor { get; set; }
        /// <summary>
        /// 收货人电话
        /// </summary>
        public string TelePhone { get; set; }
        /// <summary>
        /// 配送方式
        /// </summary>
        public string DeliveryType { get; set; }
        /// <summary>
        /// 运费
        /// </summary>
        public decimal Freight { get; set; }
        /// <summary>
        /// 是否启用线上支付
        /// </summary>
        public bool IsOpenOnlinePayment { get; set; }
        /// <summary>
        /// 首款应付金额
        /// </summary>
        public decimal FirstPartPayableAmount { get; set; }
        /// <summary>
        /// 余款应付金额
        /// </summary>
        public decimal LastPartPayableAmount { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public PayMethod PayType { get; set; }
        /// <summary>
        /// 优惠券Id
        /// </summary>
        public List<long> ShopCustomerCouponIds { get; set; }
        /// <summary>
        /// 优惠券金额
        /// </summary>
        public decimal CouponAmount { get; set; }
        /// <summary>
        /// 商品明细
        /// </summary>
        public List<SubmitProductDetailDto> Details { get; set; }
    }
    /// <summary>
    /// 发货单提交商品明细Dto
    /// </summary>
    public class SubmitProductDetailDto
    {
        /// <summary>
        /// 店铺商品Id
        /// </summary>
        public long ShopProductId { get; set; }
        /// <summary>
        /// 店铺商品单位Id
        /// </summary>
        public long ShopProductUnitId { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal Qty { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 总额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 明细类型（正常A、赠品S、秒杀M、阳光购C、特价R）
        /// </summary>
        public string ItemType { get; set; }
        /// <summary>
        /// 是否秒杀
        /// </summary>
        public bool IsMiaosha { get; set; }
        /// <summary>
        /// 是否赠品
        /// </summary>
        public bool IsGift { get; set; }
        /// <summary>
        /// 原价格
        /// </summary>
        public decimal OriginalPrice { get; set; }
        /// <summary>
        /// 秒杀价格
        /// </summary>
        public decimal MiaoshaPrice { get; set; }
        /// <summary>
        /// 秒杀数量
        /// </summary>
        public decimal MiaoshaQty { get; set; }

        /// <summary>
        /// 是否特价
        /// </summary>
        public bool IsSpecial { get; set; }
        /// <summary>
        /// 特价数量
        /// </summary>
        public decimal SpecialQty { get; set; }
        /// <summary>
        /// 活动限量
        /// </summary>
        public decimal MiaoshaLimitCount { get; set; }
        /// <summary>
        /// 特价购买起限单位数
        /// </summary>
        public decimal SpecialStartCount { get; set; }
        /// <summary>
        /// 特价限量(1-Int.MAX,Int.MAX表示无限量，-1表示不参加活动)
        /// </summary>
        public decimal SpecialLimitCount { get; set; }
        /// <summary>
        /// 下单时校验商品是否上架
        /// </summary>
        public bool IsOnSale { get; set; }
    }
}
