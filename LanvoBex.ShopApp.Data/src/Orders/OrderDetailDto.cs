using System;
using System.Collections.Generic;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Data.Orders
{
    /// <summary>
    /// 订单明细传输实体
    /// </summary>
    public class OrderDetailDto
    {
        /// <summary>
        /// 订单Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 公司Id
        /// </summary>
        public long CompanyId { get; set; }
        /// <summary>
        /// 组织Id
        /// </summary>
        public long BranchId { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string BillNo { get; set; }
        /// <summary>
        /// 下单时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 账户Id
        /// </summary>
        public long CustId { get; set; }
 
        /// <summary>
        /// 发货单来源系统类型（订单中心（131072)，门店系统（131073））
        /// </summary>
        public SourceSysTypeEnum SourceSysType { get; set; }  
        /// <summary>
        /// 订单来源系统类型（小程序还是TOB）
        /// </summary>
        public string SourceSysTypeName { get; set; }


        /// <summary>
        /// 地址Id
        /// </summary>
        public long AddressId { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 收货人
        /// </summary>
        public string Contactor { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string TelePhone { get; set; }
        /// <summary>
        /// 送货类型
        /// </summary>
        public string DeliveryType { get; set; }

        /// <summary>
        /// 派送方式
        /// </summary>
        public string DeliveryTypeName { get; set; }
        /// <summary>
        /// 发货单状态
        /// </summary>
        public SedoBillStatus SedoBillStatus { get; set; }
        /// <summary>
        /// 是否TOB订单
        /// </summary>
        public bool IsTob { get; set; }
        /// <summary>
        /// 详情
        /// </summary>
        public List<ProductDetailDto> Details { get; set; }
        /// <summary>
        /// 订单状态(0待付款|1待发货|2待签收|3已完成|4已取消)
        /// </summary>
        public OrderStatus ShopOrderStatus { get; set; }

        /// <summary>
        /// 订单状态名称
        /// </summary>
        public string ShopOrderStatusName { get; set; }
        /// <summary>
        /// 是否启动线上支付
        /// </summary>
        public bool IsOpenOnlinePay { get; set; }

        /// <summary>
        /// 是否过账
        /// </summary>
        public bool IsT50Posting { get; set; }
        /// <summary>
        /// 支付方式OfflineBankTransFer
        /// </summary>
        public PayMethod PayType { get; set; }

        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string PayTypeName { get; set; }
        /// <summary>
        /// 经销商Id
        /// </summary>
        public long DistributorId { get; set; }

        /// <summary>
        /// 订单是否通过Oms下单
        /// </summary>
        public bool? IsOms { get; set; }


        /// <summary>
        /// 实际结算天数
        /// </summary>
        public int? SettleWaitDays { get; set; }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal CouponAmount { get; set; }
       
        /// <summary>
        /// 失效时间
        /// </summary>
        public int ExpireTime { get; set; }
        /// <summary>
        /// 完成时间（发货单状态5的确认签收时间）
        /// </summary>
        public DateTime? ShopOrderCompleteTime { get; set; }
        /// <summary>
        /// 线上支付总金额
        /// </summary>
        public decimal OnlinePayAmount { get; set; }
        /// <summary>
        /// 线下支付总金额
        /// </summary>
        public decimal OfflinePayAmount { get; set; }
        /// <summary>
        /// 原始总额
        /// </summary>
        public decimal TotalOriginalAmount { get; set; }
        /// <summary>
        /// 商品折扣总和
        /// </summary>
        public decimal TotalGoodsDiscount { get; set; }
        /// <summary>
        /// 运费
        /// </summary>
        public decimal Freight { get; set; }
        /// <summary>
        /// 定金
        /// </summary>
        public decimal FirstPartAmount { get; set; }
        /// <summary>
        /// 尾款
        /// </summary>
        public decimal LastPartAmount { get; set; }
        /// <summary>
        /// 待支付总金额
        /// </summary>
        public decimal WaitingPayAmount { get; set; }
        /// <summary>
        /// 已支付总金额
        /// </summary>
        public decimal PayedAmount { get; set; }
        /// <summary>
        /// 支付总金额
        /// </summary>
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// 是否申请售后
        /// </summary>
        public bool IsApplyAfterSales { get; set; }
        /// <summary>
        /// Bound by name alongside IsApplyAfterSales, but the two are separate flags and one is not
        /// derived from the other here.
        /// </summary>
        public bool IsHasRefund { get; set; }
    }
    /// <summary>
    /// 发货单明细传输对象
    /// </summary>
    public class ProductDetailDto
    {
        /// <summary>
        /// 发货数量(字符串类型区分整数，小数点)
        /// </summary>
        public string ShipQty { get; set; }
        /// <summary>
        /// 发货单明细Id
        /// </summary>
        public long SedoDetailId { get; set; }
        /// <summary>
        /// 最小数量
        /// </summary>
        public decimal RealQty { get; set; }
        /// <summary>
        /// 最小数量名称
        /// </summary>
        public string RealQtyStr { get; set; }
        /// <summary>
        /// 签收数量
        /// </summary>
        public string SignQty { get; set; }
        /// <summary>
        /// 明细类型（正常A、赠品S、秒杀M、阳光购C、特价）
        /// </summary>
        public string ItemType { get; set; }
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
        /// 是否重量商品(按重量计算价格)
        /// </summary>
        public bool IsWeight { get; set; }
        /// <summary>
        /// 图片Key
        /// </summary>
        public string PhotoPath { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string PhotoPathUrl { get; set; }
        /// <summary>
        /// 规格单位名称计量单位
        /// </summary>
        public string UnitConvertName { get; set; }
        /// <summary>
        /// 原售价
        /// </summary>
        public decimal OriginalPrice { get; set; }
        /// <summary>
        /// 售价
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 秒杀价格
        /// </summary>
        public decimal MiaoshaPrice { get; set; }
        /// <summary>
        /// 秒杀数量
        /// </summary>
        public decimal MiaoshaQty { get; set; }
        /// <summary>
        /// 店铺商品单位Id
        /// </summary>
        public long ShopProductUnitId { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName { get; set; }
        /// <summary>
        /// 购买数量
        /// </summary>
        public decimal Qty { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 是否秒杀
        /// </summary>
        public bool IsMiaosha { get; set; }

        /// <summary>
        /// 是否赠品
        /// </summary>
        public bool IsGift { get; set; }

        /// <summary>
        /// 是否特价
        /// </summary>
        public bool IsSpecial { get; set; }

        /// <summary>
        /// 特价价格
        /// </summary>
        public decimal SpecialPrice { get; set; }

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
        /// 
        /// </summary>
        public decimal SpecialLimitCount { get; set; }

        /// <summary>
        /// 下单时校验商品是否上架
        /// </summary>
        public bool IsOnSale
        {
            // A plain auto-property. Its value is whatever the server set when the order was
            // checked; nothing here recomputes it from IsAvailableForSale.
            get; set;
        }

        /// <summary>
        /// 商品是否可售
        /// </summary>
        public bool IsAvailableForSale { get; set; }
    }

    /// <summary>
    /// 发货单列表项Dto
    /// </summary>
    public class OrderListItemDto
    {
        /// <summary>
        /// Defaults to 131072, the value the SourceSysTypeEnum comment gives for the order center.
        /// A list item with no SourceSysType in its input therefore reads as order center. It is an
        /// int here, while OrderDetailDto uses the enum, so compare by numeric value.
        /// </summary>
        public int SourceSysType { get; set; } = 131072;
        /// <summary>
        /// 订单Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 下单时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
          /// 订单编号
          /// </summary>
        public string BillNo { get; set; }
        /// <summary>
        /// 总计金额
        /// </summary>
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// 申请售后
        /// </summary>
        public bool IsApplyAfterSales { get; set; }

        /// <summary>
        /// Has the same name and meaning as OrderDetailDto.IsHasRefund, so keep both in step when
        /// either changes.
        /// </summary>
        public bool IsHasRefund { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public OrderStatus ShopOrderStatus { get; set; }
        /// <summary>
        /// 订单状态名称
        /// </summary>
        public string ShopOrderStatusName { get; set; }
        /// <summary>
        /// 首款应付
        /// </summary>
        public decimal FirstPartAmount { get; set; }
        /// <summary>
        /// 未支付金额
        /// </summary>
        public decimal WaitingPayAmount { get; set; }
        /// <summary>
        /// 是否启动线上支付
        /// </summary>
        public bool IsOpenOnlinePay { get; set; }
        /// <summary>
        /// 商品种类数
        /// </summary>
        public long ProductKindCount { get; set; }
        /// <summary>
        /// 商品总数量
        /// </summary>
        public long TotalQty { get; set; }
        /// <summary>
        /// 发货单状态
        /// </summary>
        public SedoBillStatus SedoBillStatus { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public PayMethod PayType { get; set; }

        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string PayTypeName { get; set; }
        /// <summary>
        /// 订单是否通过Oms下单
        /// </summary>
        public bool? IsOms { get; set; }
        /// <summary>
        /// 订单包含商品列表
        /// </summary>
        public List<ShopOrderDetailForListDto> Details { get; set; }
   
    }
    /// <summary>
    /// 发货单列表返回发货单明细Dto
    /// </summary>
    public class ShopOrderDetailForListDto { 
        /// <summary>
        /// 图片Key
        /// </summary>
        public string PhotoPath { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string PhotoPathUrl { get; set; }
    
        /// <summary>
        /// Product id for this list thumbnail. Together with PhotoPath and PhotoPathUrl it is
        /// everything the order list shows of a line.
        /// </summary>
        public long ProdId { get; set; }
    }
}
