/*
 * Holds an after-sale application's type, state, amounts and times, together with its order's
 * number, time, amounts and piece count. Each is an observable property, so bound views refresh
 * when a page sets it. The returned product lines and product photos sit in two range collections
 * created with the model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// After-sale detail page: the application, its refund and the order it belongs to.
/// </summary>
public partial class AfterSaleDetailModel : ObservableObject
{
    /// <summary>
    /// The type and its display name are separate properties. Nothing here derives the name from
    /// the enum, so a page must set both.
    /// </summary>
    [ObservableProperty]
    private AfterSaleType _afterSaleType;

    [ObservableProperty]
    private string _afterSaleTypeName;

    [ObservableProperty]
    private AfterSaleState _afterSaleState;

    [ObservableProperty]
    private string _afterSaleStateName;

    [ObservableProperty]
    private string _remark;

    [ObservableProperty]
    private decimal _applyAmount;

    [ObservableProperty]
    private DateTime _applyTime;

    [ObservableProperty]
    private decimal _refundAmount;

    [ObservableProperty]
    private decimal _onlineAmount;

    [ObservableProperty]
    private decimal _offlineAmount;

    [ObservableProperty]
    private string _orderNumber;

    [ObservableProperty]
    private DateTime _orderTime;

    [ObservableProperty]
    private decimal _orderAmount;

    [ObservableProperty]
    private decimal _alreadyPaidAmount;

    [ObservableProperty]
    private decimal _productPieces;

    /// <summary>
    /// The getter is getter-only, so the collection is never replaced and views bound to it stay
    /// attached; pages fill it through its own methods.
    /// </summary>
    public ObservableRangeCollection<AfterSaleDetailProductSpecModel> ProductSpecList { get; } = new();

    public ObservableRangeCollection<string> ProductPhotoList { get; } = new();
}
