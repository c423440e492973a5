using System;
using SQLite;

namespace LanvoBex.ShopApp.Repository;

/// <summary>
/// 优惠券弹窗记录
/// </summary>
[Table("coupon_popup_record")]
public class CouponPopupRecordEntity : IEntity<long>
{
    /// <summary>
    /// 主键Id
    /// </summary>
    [PrimaryKey]
    [AutoIncrement]
    public long Id { get; set; }

    /// <summary>
    /// 会员 id
    /// </summary>
    [Indexed(Name = "idx_user_id")]
    public long UserId { get; set; }

    /// <summary>
    /// 类型
    /// </summary>
    /// <remarks>
    /// popup: 弹窗
    /// mission: 引导
    /// </remarks>
    public string Type { get; set; }

    /// <summary>
    /// 上次时间
    /// </summary>
    public DateTime LastTime { get; set; }

    /// <summary>
    /// 当日弹窗次数
    /// </summary>
    public int TimesOfDate { get; set; }
}
