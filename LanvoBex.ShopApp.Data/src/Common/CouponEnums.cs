namespace LanvoBex.ShopApp.Common
{
    /// <summary>
    /// 优惠券类型. Unknown means "no type filter" (PromotionService leaves it out of the query);
    /// All (全部) is the first tab of the coupon list and the list without a type filter (Normal).
    /// </summary>
    public enum CouponType
    {
        Unknown = -1,
        /// <summary>
        /// 全部
        /// </summary>
        All = 0,
        Normal = All,
        /// <summary>
        /// 注册券
        /// </summary>
        Register = 1,
        NewCoupon = Register,
        /// <summary>
        /// 业务员券
        /// </summary>
        Staff = 2,
        /// <summary>
        /// 全场券
        /// </summary>
        Shopping = 3
    }

    /// <summary>
    /// 已领取优惠券状态：1已领（未使用），2已使用（订单已提交成功）
    /// </summary>
    public enum ReceivedCouponStatus
    {
        Unused = 1,
        Default = Unused,
        Valid = Unused,
        Used = 2
    }

    /// <summary>
    /// 优惠券状态：0未发布，1已发（未领取）
    /// </summary>
    public enum ReceivableCouponStatus
    {
        Unpublished = 0,
        Issued = 1
    }

    /// <summary>
    /// 领取方式:-1自动领券，1手动领券, 2渠道领券
    /// </summary>
    public enum CouponIssueType
    {
        Auto = -1,
        Manual = 1,
        Channel = 2
    }

    /// <summary>
    /// 优惠券使用范围,1全部商品,2指定供应商,3指定经销品牌,4指定经销商品,5指定三级品类,6满赠
    /// </summary>
    public enum CouponUsageScope
    {
        AllProducts = 1,
        Supplier = 2,
        Brand = 3,
        Product = 4,
        Category = 5,
        FullGift = 6
    }

    /// <summary>
    /// 优惠券有效起止时间类型，1:起止日期，2:有效天数，3:顺延天数
    /// </summary>
    public enum CouponEffectiveType
    {
        DateRange = 1,
        EffectiveDays = 2,
        DelayDays = 3
    }

    /// <summary>
    /// 应用范围1，全场通用；2，指定分类；3，指定商品
    /// </summary>
    public enum CouponApplyType
    {
        All = 1,
        Category = 2,
        Product = 3
    }

    /// <summary>
    /// 首页优惠券弹窗类型; its popup record type is "new" or "normal".
    /// </summary>
    public enum ShelfCouponPopupType
    {
        NewCoupon,
        NormalCoupon
    }
}
