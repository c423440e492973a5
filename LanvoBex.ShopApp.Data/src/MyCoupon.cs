/*
 * Defines the coupons a customer already holds. It has one item per held coupon, a query filter
 * over status, type, expiry and product, and a wrapper that returns results split into usable,
 * used and expired lists.
 */
using LanvoBex.ShopApp.Common;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data;
/// <summary>
/// A held coupon. CouponId refers back to the coupon definition, separate from the inherited
/// identity. Unlike CouponItemDto, its effective begin and end times are non-nullable, so a missing
/// value becomes DateTime.MinValue.
/// </summary>
public class ReceivedCouponItemDto : CouponBaseDto
{
    public long CouponId { get; set; }
    /// <summary>
    /// Overriding Name lets this type read and write it as "CouponName" while other coupon DTOs
    /// keep the base key.
    /// </summary>
    [JsonProperty("CouponName")]
    public override string Name { get; set; } = null!;
    //已领取优惠券状态：1已领（未使用），2已使用（订单已提交成功）
    public ReceivableCouponStatus Status { get; set; }
    //领取时间
    public DateTime? ReceiveTime { get; set; } = null!;
    //使用时间
    public DateTime? UseTime { get; set; } = null!;    
    /// <summary>
    /// 领取后顺延天数。effEndType为3时生效
    /// </summary>
    public int? EffectiveDelayDays { get; set; }
    //天数
    public int? EffectiveDays { get; set; }
    //有效期起始时间（优惠券有效起始时间）
    public DateTime EffectiveBeginTime { get; set; }
    //有效期结束时间（优惠券有效截至时间）
    public DateTime EffectiveEndTime { get; set; }
    //是否允许 相同类型的可冲销营销活动
    public bool IsAllowSampleTypeRepeat { get; set; } = false;
    //是否允许参与的所有可冲销的营销活动
    public bool IsAllowSelfRepeat { get; set; } = false; 
}
/// <summary>
/// Statuses and Types default to empty lists rather than null, so callers can add to them directly.
/// </summary>
public class ReceivedCouponQueryDto
{
    //已领取优惠券状态：1已领（未使用），2已使用（订单已提交成功）
    public List<ReceivedCouponStatus> Statuses { get; set; } = new();
    public long? CustomerId { get; set; } = null; //客户Id
    public long PriceSetId { get; set; } //客户当前价格套
    public List<CouponType> Types { get; set; }= new(); //优惠券类型
    /// <summary>
    /// Although nullable, it defaults to false, so a caller must set null explicitly to leave
    /// expiry unfiltered.
    /// </summary>
    public bool? IsExpired { get; set; } = false; //已过期
    //商城产品标识ID
    public long? ShopProductId { get; set; } = null;
}

/// <summary>
/// All three lists are null until assigned. UsableCoupons travels as "UnUsedCoupons" and
/// ExpiredCoupons as "ExpiredUnUsedCoupons".
/// </summary>
public class ReceivedCouponWrapper
{
   [JsonProperty("UnUsedCoupons")]
   public List<ReceivedCouponItemDto> UsableCoupons { get; set; } = null!;//没有过期的未使用的
   public List<ReceivedCouponItemDto> UsedCoupons { get; set; } = null!;//已使用
   [JsonProperty("ExpiredUnUsedCoupons")]
   public List<ReceivedCouponItemDto> ExpiredCoupons { get; set; } = null!;//过期未使用（列表）
}
