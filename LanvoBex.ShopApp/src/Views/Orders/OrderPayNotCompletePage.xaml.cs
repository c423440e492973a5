/*
 * Shows the pending or failed payment state of one order and lets the user start payment again.
 * The QueryProperty attributes map route query values onto the order properties.
 * PaymentResultState, PayMethod and RemainTime raise change notifications for bindings, and
 * PaymentResultState selects the four derived status properties. One tap handler goes straight to
 * PayOrderPage with the stored part-payment id. The other first asks the order service for a fresh
 * id and then goes to PayOrderPage with it.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Acr.UserDialogs;
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Extensions;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views.Base;

namespace LanvoBex.ShopApp.Views.Orders;

[ShellRoute("orderPayNotComplete")]
[QueryProperty(nameof(OrderId), nameof(OrderId))]
[QueryProperty(nameof(PaymentResultState), nameof(PaymentResultState))]
[QueryProperty(nameof(PendingPaidAmount), nameof(PendingPaidAmount))]
[QueryProperty(nameof(PartPayId), nameof(PartPayId))]
[QueryProperty(nameof(PayMethod), nameof(PayMethod))]
[QueryProperty(nameof(OrderNumber), nameof(OrderNumber))]
[QueryProperty(nameof(RemainTime), nameof(RemainTime))]
[QueryProperty(nameof(OrderStatus), nameof(OrderStatus))]
public partial class OrderPayNotCompletePage : ToolbarPage,IQueryAttributable
{
    /// <summary>
    /// InitializeComponent loads the XAML layout, whose bindings read the properties below.
    /// </summary>
    public OrderPayNotCompletePage()
    {
        InitializeComponent();
    }
    
    /// <summary>
    /// The plain auto-properties raise no change notification, and the tap handlers read their
    /// values at the moment of the tap.
    /// </summary>
    public long OrderId { get; set; }
    public string OrderNumber { get; set; }
    /// <summary>
    /// Setting the state raises notifications for every property computed from it, so the text,
    /// icon and button text update together.
    /// </summary>
    public PaymentResultState PaymentResultState {
        get => _paymentResultState;
        set
        {
            _paymentResultState = value;
            OnPropertyChanged(nameof(PaymentResultState));
            OnPropertyChanged(nameof(StatusDesc));
            OnPropertyChanged(nameof(StatusText));
            OnPropertyChanged(nameof(StatusIcon));
            OnPropertyChanged(nameof(ButtonText));
        }
    }
    public long PartPayId { get; set; }
    public decimal PendingPaidAmount { get; set; }
    /// <summary>
    /// Only StatusDesc is notified here, because it is the one derived value that includes the
    /// remaining time.
    /// </summary>
    public TimeSpan RemainTime {
        get => _remainTime;
        set
        {
            _remainTime = value;
            OnPropertyChanged(nameof(StatusDesc));
        }
    }
    public OrderStatus OrderStatus { get; set; }
    /// <summary>
    /// Setting the pay method also raises a notification for StatusDesc, although the shown
    /// StatusDesc code does not read PayMethod.
    /// </summary>
    public PayMethod PayMethod {
        get => _payMethod;
        set
        {
            _payMethod = value;
            OnPropertyChanged(nameof(PayMethod));
            OnPropertyChanged(nameof(StatusDesc));
        }
    }
    /// <summary>
    /// Pending includes RemainTime formatted by ToUnitString in its message, Fail returns a fixed
    /// retry message, and any other state gives an empty string.
    /// </summary>
    public string StatusDesc
    {
        get
        {
            switch (PaymentResultState)
            {
                case PaymentResultState.Pending:
                    return $"支付未完成，您的的订单在{RemainTime.ToUnitString()}内未支付将被取消,请尽快完成支付";
                case PaymentResultState.Fail:
                    return "抱歉，订单支付失败，请重新支付";
                default:
                    return "";
            }
        }
    }
    public string StatusText
    {
        get
        {
            switch (PaymentResultState)
            {
                case PaymentResultState.Pending:
                    return "等待付款";
                case PaymentResultState.Fail:
                    return "支付失败";
                default:
                    return "";
            }
        }
    }
    /// <summary>
    /// The returned strings are image names that convert implicitly to ImageSource, and states
    /// other than Pending and Fail fall to the default.
    /// </summary>
    public ImageSource StatusIcon
    {
        get
        {
            switch (PaymentResultState)
            {
                case PaymentResultState.Pending:
                    return "image_pending";
                case PaymentResultState.Fail:
                    return "image_pay_failed";
                default:
                    return "";
            }
        }
    }
    public string ButtonText
    {
        get
        {
            switch (PaymentResultState)
            {
                case PaymentResultState.Pending:
                    return "立即支付";
                case PaymentResultState.Fail:
                    return "重新支付";
                default:
                    return "";
            }
        }
    }
    /// <summary>
    /// Backing fields for the three properties whose setters raise notifications.
    /// </summary>
    private PayMethod _payMethod;
    private PaymentResultState _paymentResultState;
    private TimeSpan _remainTime;

    /// <summary>
    /// Navigates without calling the service and reuses the PartPayId received through the query.
    /// The GotoAsync call is not awaited.
    /// </summary>
    private void Pay(object sender, TappedEventArgs e)
    {
        RouterHelper.GotoAsync<PayOrderPage>("../", true, new Dictionary<string, object>()
        {
            {nameof(PayOrderViewModel.OrderId),OrderId},
            {nameof(PayOrderViewModel.PartPayId),PartPayId},
            {nameof(PayOrderViewModel.PendingPaidAmount),PendingPaidAmount}
        });
    }

    /// <summary>
    /// Implements IQueryAttributable, and the body reads nothing from the dictionary.
    /// </summary>
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // 直接返回
    }

    private void PayClicked(object sender, TappedEventArgs e)
    {
        // The loading dialog is hidden in both the success callback and the error callback below.
        UserDialogs.Instance.ShowLoading("正在获取付款信息...");
        // The request runs on the default scheduler, and its results arrive on the main scheduler,
        // so navigation, toasts and dialog calls run on the UI thread. UntilToDispose(this) ties
        // the subscription to this page.
        global::ServiceLocator.GetService<IOrderService>().PayObservable(OrderId)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe(partPayId =>
        {
            // Uses the part-payment id emitted by the service instead of the stored one. It also
            // passes the order number, OrderStatus as CurrentState and RemainTime as
            // ExpirePayTime.
            RouterHelper.GotoAsync<PayOrderPage>("../",true, new Dictionary<string, object>()
            {
                {nameof(PayOrderViewModel.OrderId),OrderId},
                {nameof(PayOrderViewModel.PartPayId),partPayId},
                {nameof(PayOrderViewModel.OrderNumber),OrderNumber},
                {nameof(PayOrderViewModel.PendingPaidAmount),PendingPaidAmount},
                {nameof(PayOrderViewModel.CurrentState),OrderStatus},
                {nameof(PayOrderViewModel.ExpirePayTime),RemainTime}
            });
            UserDialogs.Instance.HideLoading();
        },exception =>
        {
            // The error is converted to a message and shown as a toast, and no navigation takes
            // place.
            exception.ConvertToMessage().Toast();
            UserDialogs.Instance.HideLoading();
        });
    }
}
