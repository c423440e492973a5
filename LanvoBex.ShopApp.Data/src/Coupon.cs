/*
 * Defines the coupon data passed to and from the service as JSON. A shared abstract base holds the
 * coupon's owner ids, money amounts, type and scope, and two subclasses build on it. CouponItemDto
 * adds issuing, validity and receiving windows plus optional per-customer counters, and
 * CouponQueryDto filters coupon lists. ProductMatchedPromotion carries one product line's
 * flash-sale, special-price, gift and coupon match. PromotionMatchRequestDto is the list of
 * product/unit/quantity lines sent for matching. Several properties use JsonProperty, so the C#
 * name and the JSON key differ, and changing the attribute text changes the wire contract.
 */
using LanvoBex.ShopApp.Common;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data;
/// <summary>
/// Common fields for a coupon definition, shared by CouponItemDto, ReceivedCouponItemDto and the
/// Coupons list of ProductMatchedPromotion, with identity inherited from BaseDto&lt;long&gt;.
/// </summary>
public abstract class CouponBaseDto : BaseDto<long>
{
    public long CompanyId { get; set; } //公司Id
    public long DistributorContractId { get; set; }//经销公司合同Id
    public long DistributorId { get; set; } //经销公司Id
    public long BranchId { get; set; } //营业部Id        
    /// <summary>
    /// Virtual so a subclass can override it under another JSON key; ReceivedCouponItemDto binds it
    /// to "CouponName".
    /// </summary>
    public virtual string Name { get; set; } = null!; //优惠券名称
    public decimal Amount { get; set; } = 0; //优惠券金额
    public decimal ThresholdAmount { get; set; } //门槛金额
    public CouponType Type { get; set; } 
    /// <summary>
    /// Kept as a raw int here, while CouponItemDto declares its typed Scope enum under the same
    /// "ApplyType" JSON key.
    /// </summary>
    public int ApplyType { get; set; } //优惠券使用范围
    public string Description { get; set; } = null!; //优惠/限购规则
}

/// <summary>
/// Per customer and coupon counters of how many coupons were received and used, and the summed
/// amounts of each; attached through CouponItemDto.CustomerStatistics.
/// </summary>
public class CouponCustomerStatisticsDto
{
    public long CustomerId { get; set; }
    public long CouponId { get; set; }
    public int ReveiveCount { get; set; }
    public decimal ReceiveSumAmount { get; set; }//累计领券金额
    public int UsedCount { get; set; }
    public decimal UsedSumAmount { get; set; }//累计用券金额
}
/// <summary>
/// Full coupon listing entry whose C# names differ from the wire for three members: IssueType is
/// read and written as "ReceiveType", Scope as "ApplyType", and EffectiveType as
/// "EffectiveTimingType". The nullable time and day fields let a coupon carry only the window that
/// fits its effective type.
/// </summary>
public class CouponItemDto : CouponBaseDto
{
    //优惠券状态：0未发布，1已发（未领取）
    public ReceivableCouponStatus Status { get; set; } 
    //领取方式:-1自动领券，1手动领券, 2渠道领券
    [JsonProperty("ReceiveType")]
    public CouponIssueType IssueType { get; set; }  
    //有效期起始时间
    public DateTime? EffectiveBeginTime { get; set; }
    //有效期结束时间
    public DateTime? EffectiveEndTime { get; set; }
    //领取后顺延天数。effEndType为3时生效
    public int? EffectiveDelayDays { get; set; }
    //天数
    public int? EffectiveDays { get; set; }
    //领取开始时间
    public DateTime? ReceiveBeginTime { get; set; }
    //领取结束时间
    public DateTime? ReceiveEndTime { get; set; }
    //优惠券使用范围,1全部商品,2指定供应商,3指定经销品牌,4指定经销商品,5指定三级品类,6满赠
    [JsonProperty("ApplyType")]
    public CouponUsageScope Scope { get; set; }  
    //是否允许 相同类型的可冲销营销活动
    public bool IsAllowSampleTypeRepeat { get; set; } = false;
    //是否允许参与的所有可冲销的营销活动
    public bool IsAllowSelfRepeat { get; set; } = false; 
    //最大领取量
    public int MaxReceiveQuantity { get; set; }
    //领取单笔最大金额
    public decimal SingleMaxReceiveAmount { get; set; }
    /// 优惠券有效起止时间类型，1:起止日期，2:有效天数，3:顺延天数
    [JsonProperty("EffectiveTimingType")]
    public CouponEffectiveType EffectiveType { get; set; }
    /// <summary>
    /// Nullable, so it stays null whenever no per-customer counters are supplied with the coupon.
    /// </summary>
    public CouponCustomerStatisticsDto? CustomerStatistics { get; set; }
}

/// <summary>
/// Every filter except the two flags defaults to null. ShopProductUnitIds travels under the key
/// "ShopProcudtUnitIds", spelled exactly as written in its attribute.
/// </summary>
public class CouponQueryDto
{
    public long? DistributorId { get; set; } = null;//经销公司Id
    public long? CustomerId { get; set; } = null; //客户Id
    public long? PriceSetId { get; set; } = null;//客户当前价格套
    public long? SenderId { get; set; } = null;//导购员Id
    public List<CouponType>? Types { get; set; } = null; //优惠券类型
    public bool IsMatchApply { get; set; } = false;//只要获取到可用的适用范围是全部商品的优惠券清单，以下适用范围的参数不需要传值
    //匹配条件：三级品类，指定产品，指定规格
    //商城产品标识ID集合
    public List<long>? ShopProductIds { get; set; } = null;
    //商城产品包装标识ID集合
    [JsonProperty("ShopProcudtUnitIds")]
    public List<long>? ShopProductUnitIds { get; set; } = null;
    //匹配的产品三级品类ID集合
    public List<long>? ThreeCategoryIds { get; set; } = null;
    /// <summary>
    /// Nullable, so unlike IsNeedStatistics it can be left unset as well as true or false.
    /// </summary>
    public bool? IsReceiveable { get; set; } //是否可领取
    public bool IsNeedStatistics { get; set; } //是否需要统计
}

/// <summary>
/// Outcome of matching one product and unit against promotions. It holds a flash-sale group
/// (Miaosha id, detail id, price, matched count and limit), a special-price group that also has a
/// minimum buy count, a gift promotion with its rule and gift lines, and any applicable coupons.
/// </summary>
public class ProductMatchedPromotion
{
    public long ShopProductId { get; set; }
    public long ShopProductUnitId { get; set; }
    public List<long>? ThreeCategoryIds { get; set; }
    public decimal OrgPrice { get; set; }
    public decimal Quantity { get; set; }
    public long MiaoshaId { get; set; }
    public long MiaoshaDetailId { get; set; }
    public decimal MiaoshaPrice { get; set; }
    public decimal MatchMiaoshaCount { get; set; }
    public decimal MiaoshaLimitCount { get; set; }
    public long SpecialId { get; set; }
    public long SpecialDetailId { get; set; }
    public decimal SpecialPrice { get; set; }
    public decimal MatchSpecialCount { get; set; }
    public decimal SpecialLimitCount { get; set; }
    public decimal SpecialMinBuyCount { get; set; }
    //满赠促销对应Id
    public long GiftPromotionId { get; set; }
    public long RuleId { get; set; }
    /// <summary>
    /// Has no initializer, unlike the gift DTO's strings, so it is null until assigned and must be
    /// checked before iterating.
    /// </summary>
    public List<MatchPromotionGiftDto> Gifts { get; set; }
    //是否参与营销活动
    public bool Matched { get; set; }
    //是否匹配新品价格套
    public bool IsNewProduct { get; set; }
    /// <summary>
    /// Typed as the abstract base so it can hold either coupon subclass.
    /// </summary>
    public List<CouponBaseDto>? Coupons { get; set; }
}
/// <summary>
/// One gift line granted by a gift promotion: product, unit, their display names and the quantity
/// given.
/// </summary>
public class MatchPromotionGiftDto
{
    public long ShopProductId { get; set; }
    public string ProductName { get; set; } = null!;
    public long ShopProductUnitId { get; set; }
    public string UnitName { get; set; } = null!;
    public decimal Quantity { get; set; } = 0;
}

/// <summary>
/// Derives from List so it serializes as a bare JSON array of product lines rather than an object.
/// </summary>
public class PromotionMatchRequestDto : List<PromotionMatchProductDto>
{
}
public class PromotionMatchProductDto
{
    /// <summary>
    /// ProductId and UnitId are exchanged under the keys "ShopProductId" and "ShopProductUnitId".
    /// </summary>
    [JsonProperty("ShopProductId")]
    public long ProductId { get; set; }
    [JsonProperty("ShopProductUnitId")]
    public long UnitId { get; set; }
    public decimal Quantity { get; set; }
}

/// <summary>
/// Carries only the promotion price computed for a match.
/// </summary>
public class PromotionMatchResultDto{
    //促销活动价格
    public decimal FinalPrice { get; set; }
}
