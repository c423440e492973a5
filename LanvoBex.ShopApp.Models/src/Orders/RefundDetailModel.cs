/*
 * Holds the values bound on the refund detail page; each [ObservableProperty] field gets a
 * generated property that raises change notifications, and ProductPhotoList is get-only, so its
 * photos are changed in place and never by swapping the collection.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;

namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// Refund detail page: the refund and the order it belongs to.
/// </summary>
public partial class RefundDetailModel : ObservableObject
{
    /// <summary>
    /// Numeric refund state; RefundStateName carries the text that is shown for it.
    /// </summary>
    [ObservableProperty]
    private int _refundState;

    [ObservableProperty]
    private string _refundStateName;

    [ObservableProperty]
    private decimal _refundAmount;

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

    public ObservableRangeCollection<string> ProductPhotoList { get; } = new();
}
