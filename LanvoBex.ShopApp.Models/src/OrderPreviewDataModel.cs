using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// Order counters on the Mine tab and the delivery messages below them.
/// </summary>
public partial class OrderPreviewDataModel : ObservableObject
{
    [ObservableProperty]
    private int _pendingPayCount;

    [ObservableProperty]
    private int _pendingDeliveryCount;

    [ObservableProperty]
    private int _pendingReceiveCount;

    [ObservableProperty]
    private int _completedCount;

    [ObservableProperty]
    private int _refundCount;

    public ObservableRangeCollection<string> Messages { get; } = new();
}
