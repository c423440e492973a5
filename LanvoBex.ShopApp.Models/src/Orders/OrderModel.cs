using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Models.Shop.Info;

namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// The order being placed. Settlement results are mapped onto it (OrderMapperProfile) and Run
/// marks it settled; after that, changing pay method, delivery type or coupons raises
/// RecalculationHandler so the order is settled again with the new choices.
/// </summary>
public partial class OrderModel : ObservableObject
{
    [ObservableProperty]
    private ShopDeliveryModel _deliveryAddress;

    [ObservableProperty]
    private PayMethod _payMethod;

    /// <summary>
    /// The page offers no choice, so orders are delivered unless this is changed.
    /// </summary>
    [ObservableProperty]
    private DeliverType _deliverType = DeliverType.SongHuo;

    [ObservableProperty]
    private List<OrderCouponModel> _selectedCoupons;

    [ObservableProperty]
    private List<OrderCouponModel> _usableCoupons;

    [ObservableProperty]
    private List<OrderCouponModel> _unUsableCoupons;

    [ObservableProperty]
    private string _remark;

    [ObservableProperty]
    private bool _isOnlinePaymentOpen;

    /// <summary>
    /// Freight; not charged for self pick-up.
    /// </summary>
    [ObservableProperty]
    private decimal? _shippingCost;

    /// <summary>
    /// Coupon discount.
    /// </summary>
    [ObservableProperty]
    private decimal _coupon;

    /// <summary>
    /// Amount payable now (first part).
    /// </summary>
    [ObservableProperty]
    private decimal _actualPayment;

    /// <summary>
    /// Amount payable later (last part).
    /// </summary>
    [ObservableProperty]
    private decimal _finalPayment;

    public event EventHandler RecalculationHandler;

    /// <summary>
    /// Set by the first Run; before it, settlement results may still fill the pay method.
    /// </summary>
    internal bool IsSettled { get; private set; }

    public ObservableRangeCollection<OrderDetailProductModel> Products { get; } = new();

    /// <summary>
    /// The chosen delivery address.
    /// </summary>
    public ShopDeliveryModel CurrentAddress => DeliveryAddress;

    /// <summary>
    /// Amount payable now.
    /// </summary>
    public decimal ResolveActualAmount => ActualPayment;

    /// <summary>
    /// Each settlement returns all products, so they replace the current ones.
    /// </summary>
    public void AddProducts(List<OrderDetailProductModel> products)
    {
        Products.ReplaceRange(products ?? new List<OrderDetailProductModel>());
    }

    public void Run()
    {
        IsSettled = true;
    }

    partial void OnDeliveryAddressChanged(ShopDeliveryModel value) => OnPropertyChanged(nameof(CurrentAddress));

    partial void OnActualPaymentChanged(decimal value) => OnPropertyChanged(nameof(ResolveActualAmount));

    partial void OnPayMethodChanged(PayMethod value) => Recalculate();

    partial void OnDeliverTypeChanged(DeliverType value) => Recalculate();

    partial void OnSelectedCouponsChanged(List<OrderCouponModel> value) => Recalculate();

    private void Recalculate()
    {
        if (IsSettled)
        {
            RecalculationHandler?.Invoke(this, EventArgs.Empty);
        }
    }
}
