using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// After-sale application for one order: refund only (an amount up to OnlyRefundMaxAmount) or
/// return and refund (quantities per line, amount calculated by the server).
/// </summary>
public partial class AfterSaleApplyModel : ObservableObject, IModel
{
    [ObservableProperty]
    private DateTime _orderTime;

    [ObservableProperty]
    private string _orderNumber;

    [ObservableProperty]
    private decimal _totalAmount;

    [ObservableProperty]
    private decimal _alreadyPaid;

    [ObservableProperty]
    private decimal _productPieces;

    [ObservableProperty]
    private bool _isReturnRefundEnabled;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsOnlyRefundNeedOfflineApprove))]
    private AfterSaleType _afterSaleType = AfterSaleType.OnlyRefund;

    [ObservableProperty]
    private string _remark;

    /// <summary>
    /// Amount entered for a refund only.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsOnlyRefundNeedOfflineApprove))]
    private decimal? _onlyRefundAmount;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(OnlyRefundDesc))]
    private decimal _onlyRefundMaxAmount;

    /// <summary>
    /// Part of the order paid online.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsOnlyRefundNeedOfflineApprove))]
    private decimal _onlineRefundAmount;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(OnlyRefundDesc))]
    private RefundCalculateState _onlyRefundCalculateState;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ReturnRefundDesc))]
    private decimal? _returnRefundAmount;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ReturnRefundDesc))]
    private RefundCalculateState _returnRefundCalculateState;

    public ObservableRangeCollection<string> ProductPhotos { get; } = new();

    public ObservableRangeCollection<AfterSaleProductSpecModel> Specs { get; } = new();

    /// <summary>
    /// A refund only above the online paid part is settled offline.
    /// </summary>
    public bool IsOnlyRefundNeedOfflineApprove => AfterSaleType == AfterSaleType.OnlyRefund
                                                  && OnlyRefundAmount > OnlineRefundAmount;

    /// <summary>
    /// Hint in the refund amount entry.
    /// </summary>
    public string OnlyRefundDesc => OnlyRefundCalculateState switch
    {
        RefundCalculateState.Complete => $"最多可退¥{OnlyRefundMaxAmount:0.##}",
        RefundCalculateState.Reject => "无可退金额",
        RefundCalculateState.Error => "计算失败，点击重新计算",
        _ => "计算中..."
    };

    /// <summary>
    /// Calculated return-and-refund amount, or the calculation state.
    /// </summary>
    public string ReturnRefundDesc => ReturnRefundCalculateState switch
    {
        RefundCalculateState.Complete => $"¥{ReturnRefundAmount ?? 0m:0.##}",
        RefundCalculateState.Error => "计算失败，点击重新计算",
        _ => "计算中..."
    };

    /// <summary>
    /// Returning goods is possible only when some line has been received.
    /// </summary>
    public void Run()
    {
        IsReturnRefundEnabled = Specs.Count > 0;
    }

    public void OnlyRefundCalculating() => OnlyRefundCalculateState = RefundCalculateState.None;

    /// <summary>
    /// Nothing refundable rejects a refund only.
    /// </summary>
    public void OnlyRefundCalculateComplete() => OnlyRefundCalculateState = OnlyRefundMaxAmount > decimal.Zero
        ? RefundCalculateState.Complete
        : RefundCalculateState.Reject;

    public void OnlyRefundCalculateError() => OnlyRefundCalculateState = RefundCalculateState.Error;

    public void ReturnRefundCalculating() => ReturnRefundCalculateState = RefundCalculateState.None;

    public void ReturnRefundCalculateComplete() => ReturnRefundCalculateState = RefundCalculateState.Complete;

    public void ReturnRefundCalculateAmountError() => ReturnRefundCalculateState = RefundCalculateState.Error;
}
