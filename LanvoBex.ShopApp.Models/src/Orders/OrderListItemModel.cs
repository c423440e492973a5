using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;

namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
///     店铺订单
/// </summary>
public partial class OrderListItemModel : ObservableObject
{
    /// <summary>
    ///     订单
    /// </summary>
    public long Id { get; set; }

    /// <summary>
    ///     下单时间
    /// </summary>
    public DateTime CreateTime { get; set; }

    /// <summary>
    ///     单号
    /// </summary>
    public string BillNo { get; set; }

    /// <summary>
    ///     总价
    /// </summary>
    public decimal TotalAmount { get; set; }

    /// <summary>
    ///     是否有过售后
    /// </summary>
    public bool IsApplyAfterSales { get; set; }

    /// <summary>
    ///     账单是否发生退款
    /// </summary>
    public bool IsHasRefund { get; set; }
    /// <summary>
    ///     账单状态
    /// </summary>
    public SedoBillStatus SedoBillStatus { get; set; }
    /// <summary>
    ///     订单状态名称
    /// </summary>
    public string? ShopOrderStatusName { get; set; }

    /// <summary>
    ///     付款金额
    /// </summary>
    public decimal FirstPartAmount { get; set; }

    /// <summary>
    ///     等待支付金额
    /// </summary>
    public decimal WaitingPayAmount { get; set; }

    /// <summary>
    ///     商品种数
    /// </summary>
    public long ProductKindCount { get; set; }

    /// <summary>
    ///     来源系统
    /// </summary>
    public SourceSysTypeEnum SourceSysType { get; set; }

    /// <summary>
    ///     商品数
    /// </summary>
    public long TotalQty { get; set; }

    /// <summary>
    ///     是否开启线上支付
    /// </summary>
    public bool IsOpenOnlinePay { get; set; }

    /// <summary>
    ///     支付类型
    /// </summary>
    public PayMethod PayType { get; set; }

    /// <summary>
    ///     支付类型
    /// </summary>
    public string PayTypeName { get; set; }

    /// <summary>
    ///     订单状态
    /// </summary>
    private OrderStatus _shopOrderStatus;

    public OrderStatus ShopOrderStatus
    {
        get => _shopOrderStatus;
        set
        {
            // The flags are reset on every assignment, so their result depends on IsOpenOnlinePay,
            // PayType and WaitingPayAmount being set before this property; changing those later
            // does not recompute the buttons.
            this.SetProperty(ref _shopOrderStatus, value);
            // Reorder is shown for every status, including unknown ones.
            this.IsShowOneMoreOrder = true;
            this.IsShowConfirmGoods = false;
            this.IsShowPayNow = false;
            this.IsShowPayWK = false;
            switch (value)
            {
                case OrderStatus.NotPayed:
                    this.IsShowPayNow = true;
                    break;
                case OrderStatus.Payed:
                    break;
                case OrderStatus.SendOuted:
                    // The balance button is only considered after shipping, and only with online
                    // pay enabled or an offline pay type.
                    if (IsOpenOnlinePay || PayType == PayMethod.Offline)
                    {
                        // With 0 or less still owed, no balance button is shown and receipt can be
                        // confirmed instead.
                        this.IsShowPayWK = this.WaitingPayAmount > 0;//还款项
                    }

                    // Confirm receipt and pay balance are never shown together for a shipped
                    // order; paying the balance comes first.
                    this.IsShowConfirmGoods = !IsShowPayWK;//确认提货
                    break;
                case OrderStatus.Arrived:
                    break;
                case OrderStatus.CompletedOrder:
                    break;
                // Paid, arrived, completed and unknown statuses keep only the reorder button.
                default:
                    break;
            }
        }
    }


    /// <summary>
    ///     明细
    /// </summary>
    public List<ShopOrderDetailForListDto> Details { get; set; }

    /// <summary>
    /// 立即支付
    /// </summary>
    [ObservableProperty]
    private bool _isShowPayNow;

    /// <summary>
    ///     再来一单
    /// </summary>
    [ObservableProperty]
    private bool _isShowOneMoreOrder;

    /// <summary>
    ///     看物流
    /// </summary>
    [ObservableProperty] 
    private bool _isShowLookWL;

    /// <summary>
    ///     还款项
    /// </summary>
    [ObservableProperty]
    private bool? _isShowPayWK;

    /// <summary>
    ///     确认提货
    /// </summary>
    [ObservableProperty] 
    private bool? _isShowConfirmGoods;

    /// <summary>
    /// The commands are not created here; the owner of the item assigns them, and they stay null
    /// until it does.
    /// </summary>
    public ICommand PayNowCommand { get; set; }

    public ICommand OneMoreOrdeCommand { get; set; }

    public ICommand PayTheBalanceCommand { get; set; }

    public ICommand CheckLogisticsCommand { get; set; }

    public ICommand ConfirmGoodsCommand { get; set; }
}
