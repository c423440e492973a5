using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// One order line in an after-sale application. ReturnQuantity runs from 0 to the received
/// quantity; each change raises ReturnQuantityChanged.
/// </summary>
public partial class SpecDetailModel : ObservableObject, IModel
{
    private int _returnQuantity;

    [ObservableProperty]
    private bool _isLast;

    /// <summary>
    /// Order line id (SedoDetailId).
    /// </summary>
    public long DetailId { get; set; }

    public long ProductId { get; set; }

    public string ProductName { get; set; }

    public string ProductImage { get; set; }

    public string UnitName { get; set; }

    public string UnitConvertName { get; set; }

    public decimal Price { get; set; }

    public decimal Quantity { get; set; }

    public int ActualReceivedQty { get; set; }

    public string ActualReceivedQtyStr { get; set; }

    public bool IsGift { get; set; }

    public bool IsMiaosha { get; set; }

    public bool IsOnSale { get; set; }

    public event EventHandler<SpecDetailModel> ReturnQuantityChanged;

    /// <summary>
    /// Values outside 0..ActualReceivedQty are clamped.
    /// </summary>
    public int ReturnQuantity
    {
        get => _returnQuantity;
        set
        {
            var quantity = Math.Clamp(value, 0, Math.Max(ActualReceivedQty, 0));
            if (SetProperty(ref _returnQuantity, quantity))
            {
                ReturnQuantityChanged?.Invoke(this, this);
            }
            else if (quantity != value)
            {
                // An entry typed over the limit shows the clamped value again.
                OnPropertyChanged();
            }
        }
    }

    public void AddReturnQuantity() => ReturnQuantity++;

    public void ReduceReturnQuantity() => ReturnQuantity--;
}
