using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.ShopApp.Common;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// A coupon in a list, either one offered for receiving or one already received. Command hands
/// the item to CouponAction, which the list sets.
/// </summary>
public partial class CouponItemDataModel : ObservableObject, IModel
{
    private ICommand _command;

    /// <summary>
    /// True once the customer holds the coupon.
    /// </summary>
    [ObservableProperty]
    private bool _granted;

    [ObservableProperty]
    private bool _showDescription;

    public long Id { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public bool IsValid { get; set; }

    public CouponType Type { get; set; }

    public decimal Amount { get; set; }

    public decimal ThresholdAmount { get; set; }

    public DateTime? EffectiveBeginTime { get; set; }

    public DateTime? EffectiveEndTime { get; set; }

    /// <summary>
    /// Valid days after receiving, used when the coupon has no end date yet.
    /// </summary>
    public int? EffectiveDays { get; set; }

    public Func<CouponItemDataModel, Task> CouponAction { get; set; }

    public ICommand Command => _command ??= new AsyncRelayCommand(() => CouponAction?.Invoke(this) ?? Task.CompletedTask);

    /// <summary>
    /// Shows or hides the coupon's description.
    /// </summary>
    public ICommand ToggleShowDescriptionCommand => new RelayCommand(() => ShowDescription = !ShowDescription);

    /// <summary>
    /// Face value, e.g. 10 or 2.5.
    /// </summary>
    public string TicketValue => $"{Amount:0.##}";

    /// <summary>
    /// Threshold text: "满100元可用", or "无门槛" without a threshold.
    /// </summary>
    public string Requirement => ThresholdAmount > decimal.Zero ? $"满{ThresholdAmount:0.##}元可用" : "无门槛";

    /// <summary>
    /// Date range "yyyy.MM.dd-yyyy.MM.dd"; a coupon timed from receiving shows its valid days.
    /// </summary>
    public string Validity
    {
        get
        {
            if (EffectiveBeginTime.HasValue && EffectiveEndTime.HasValue)
            {
                return $"{EffectiveBeginTime:yyyy.MM.dd}-{EffectiveEndTime:yyyy.MM.dd}";
            }

            return EffectiveDays > 0 ? $"领取后{EffectiveDays}天内有效" : string.Empty;
        }
    }

    public string TypeName => Type switch
    {
        CouponType.Register => "注册券",
        CouponType.Staff => "业务员券",
        CouponType.Shopping => "全场券",
        _ => "优惠券"
    };

    /// <summary>
    /// Whole days left until the end date, 0 on the last day; int.MaxValue without an end date.
    /// </summary>
    public int EffectiveRemainDays => EffectiveEndTime.HasValue
        ? Math.Max(0, (EffectiveEndTime.Value.Date - DateTime.Today).Days)
        : int.MaxValue;

    /// <summary>
    /// The coupon can be used now: its validity has begun and not ended.
    /// </summary>
    public bool EnableUse => (EffectiveBeginTime == null || EffectiveBeginTime <= DateTime.Now)
                             && (EffectiveEndTime == null || EffectiveEndTime >= DateTime.Now);
}
