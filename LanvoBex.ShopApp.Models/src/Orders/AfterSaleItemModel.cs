using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data.Enums.Orders;

namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// An order in the after-sale list.
/// </summary>
public class AfterSaleItemModel
{
    public long OrderId { get; set; }

    public DateTime CreateTime { get; set; }

    public OrderStatus OrderStatus { get; set; }

    /// <summary>
    /// One photo per product.
    /// </summary>
    public ObservableRangeCollection<string> ProductPhotos { get; } = new();

    public int ProductCount { get; set; }

    public long TotalProductQuantity { get; set; }

    public decimal ActualPaymentAMount { get; set; }

    public bool HasRefund { get; set; }

    public bool IsAfterSaleApplied { get; set; }
}
