using LanvoBex.ShopApp.Common;
using System;

namespace LanvoBex.ShopApp.Data.Orders
{
    /// <summary>
    /// 查询我的店铺优惠券列表传输实体Dto
    /// </summary>
    public class OrderCouponDto
    {
        /// <summary>
        /// 主键Id(表名ddshopcustomercoupon)
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 公司Id
        /// </summary>
        public long CompanyId { get; set; }

        /// <summary>
        /// 租户id
        /// </summary>
        public long DistributorContractId { get; set; }

        /// <summary>
        /// 经销商Id
        /// </summary>
        public long DistributorId { get; set; }

        /// <summary>
        /// 组织ID
        /// </summary>
        public long BranchId { get; set; }

        /// <summary>
        /// 价格集Id
        /// </summary>
        public long PriceSetId { get; set; }

        /// <summary>
        /// 往来账户
        /// </summary>
        public long CustomerId { get; set; }

        /// <summary>
        /// 优惠卷ID
        /// </summary>
        public long CouponId { get; set; }

        /// <summary>
        /// 优惠卷发送人
        /// </summary>
        public long SenderId { get; set; }

        /// <summary>
        /// 优惠卷使用id
        /// </summary>
        public long SedoId { get; set; }

        /// <summary>
        /// 优惠券类型1，优惠券；2，减免券；3，折扣券；4，优惠券领取码；5减免券领取码；6，折扣券领取码 8,商品卷领取码
        /// </summary>
        public CouponType Type { get; set; }

        /// <summary>
        /// 应用范围1，全场通用；2，指定分类；3，指定商品'
        /// </summary>
        public CouponApplyType ApplyType { get; set; }

        /// <summary>
        /// 领取时间
        /// </summary>
        public DateTime? ReceiveTime { get; set; }

        /// <summary>
        /// 使用时间
        /// </summary>
        public DateTime? UseTime { get; set; }

        /// <summary>
        /// 优惠卷金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 优惠卷使用标准金额
        /// </summary>
        public decimal ThresholdAmount { get; set; }

        /// <summary>
        /// 优惠券状态1为可发放2已领取-待使用，3已使用4已超时
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 优惠卷有效开始时间
        /// </summary>
        public DateTime EffectiveBeginTime { get; set; }

        /// <summary>
        /// 优惠卷有效结束时间
        /// </summary>
        public DateTime EffectiveEndTime { get; set; }

        /// <summary>
        /// 优惠卷领取开始时间
        /// </summary>
        public DateTime ReceiveBeginTime { get; set; }

        /// <summary>
        /// 优惠卷领取结束时间
        /// </summary>
        public DateTime ReceiveEndTime { get; set; }

        /// <summary>
        /// 同类型优惠券是否允许叠加使用--包含ShopCustomerCouponDto
        /// </summary>
        public bool IsAllowSampleTypeRepeat { get; set; }

        /// <summary>
        /// 同款优惠券是否允许叠加使用--包含ShopCustomerCouponDto
        /// </summary>
        public bool IsAllowSelfRepeat { get; set; }

        /// <summary>
        /// 优惠卷名称--包含ShopCouponDto
        /// </summary>
        public string CouponName { get; set; }

        /// <summary>
        /// 优惠卷说明--包含ShopCouponDto
        /// </summary>
        public string Description { get; set; }
    }

}
