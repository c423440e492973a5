using CommunityToolkit.Mvvm.ComponentModel;
using System;

namespace LanvoBex.ShopApp.Models.Sales;
[ObservableObject]
public partial class ProductCouponModel
{
    /// <summary>
    /// 优惠券ID
    /// </summary>
    public long Id { get; set; }

    /// <summary>
    /// 优惠券标题
    /// </summary>
    private string? _title = null;

    /// <summary>
    /// 优惠券描述
    /// </summary>
    private string? _desc = null;

    /// <summary>
    /// 满减门槛金额
    /// </summary>
    public decimal BarrierAmount { get; set; }

    /// <summary>
    /// 减免金额
    /// </summary>
    public decimal ReduceAmount { get; set; }

    /// <summary>
    /// 领取开始时间
    /// </summary>
    public DateTime ReceivingStartTime { get; set; }

    /// <summary>
    /// 优惠券领取结束时间
    /// </summary>
    public DateTime ReceivingEndTime { get; set; }

    /// <summary>
    /// 优惠券使用开始时间
    /// </summary>
    public DateTime UsingStartTime { get; set; }

    /// <summary>
    /// 优惠券使用结束时间
    /// </summary>
    public DateTime UsingEndTime { get; set; }

    /// <summary>
    /// 优惠券名称
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// 优惠券标题
    /// </summary>
    public string Title => this._title ?? (this._title = $"满{BarrierAmount}可用");

    /// <summary>
    /// 优惠券描述
    /// </summary>
    public string Desc => this._desc ?? (this._desc = $"满{BarrierAmount}减{ReduceAmount}");

    #region 领取状态变化通知

    /// <summary>
    /// 是否正在领取
    /// </summary>
    [ObservableProperty]
    private bool _isPickingUp;

    /// <summary>
    /// 是否已领取
    /// </summary>
    [ObservableProperty]
    private bool _isPickedUpOver;

    #endregion
}
