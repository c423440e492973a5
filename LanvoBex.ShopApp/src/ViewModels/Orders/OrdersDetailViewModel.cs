/*
 * Shows one order's details and runs the actions a user can take on it. The order id arrives
 * through ApplyQueryAttributes, which starts an observable fetch. OnDetail fills the shared Model
 * from the result and starts a once-per-second payment countdown that ends the page with an
 * overtime result when it reaches zero. Each command calls the order service off the UI thread and
 * handles the result on the main scheduler. State-changing commands broadcast an
 * OrderStateChangeMessage with the old and new status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using CommunityToolkit.Maui;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models.Extension;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views.Orders;
using LanvoBex.ShopApp.Views.Sales;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Acr.UserDialogs;

namespace LanvoBex.ShopApp.ViewModels.Orders;
public partial class OrdersDetailViewModel : RouterViewModel, IQueryAttributable
{
    public const string ParamOrderId = "ParamOrderId";
    public const string ResultForOrder = "ResultForOrder";
    /// <summary>
    /// Created by PayCountDown and cleared by RealseCountdown, which runs on expiry and on Dispose.
    /// </summary>
    private Timer? _countdownTimer;
    /// <summary>
    /// Set only by ApplyQueryAttributes to a nonzero id. Every command sends this id to the service
    /// or passes it as a navigation parameter.
    /// </summary>
    private long _orderId;
    private readonly IOrderService? _orderService;
    private readonly IMapper? _mapper;

    public OrderDetailModel Model { get; } = new OrderDetailModel();

    public OrdersDetailViewModel()
    {
        _orderService = ServiceLocator.GetService<IOrderService>();
        _mapper = ServiceLocator.GetService<IMapper>();
    }

    private void GetOrderDetail(long id)
    {
        // The call is subscribed on the default scheduler and observed on the main scheduler, so
        // OnDetail and OnDetailError update Model on the UI thread.
        _orderService!.GetOrderDetailObservable(id)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe(OnDetail, OnDetailError);
    }

    void OnDetail(OrderDetailDto order)
    {
        // The product list is cleared before it is refilled, so a repeated fetch replaces the
        // lines instead of appending to them.
        Model.Products.Clear();
        Model.Products.AddRange(order.Details.ConvertToOrderDetailProduct());
        _mapper!.Map(order, Model);
        // ExpireTime is read as hours, so a value of 0.5 gives 30 minutes, which is 1800 ticks of
        // the countdown.
        Model.RemainPaymentTime = TimeSpan.FromHours(order.ExpireTime);
        Model.SourceSysType = order.SourceSysType;
        Model.OrderSourceName = order.SourceSysType == SourceSysTypeEnum.SelfService ? "自主下单" : "业务员下单";
        // This counts distinct products, not lines. Details with ProdIds 7, 7 and 9 give a count
        // of 2.
        Model.ProductKindCount = order.Details.Select(a => a.ProdId).Distinct().Count();
        Model.Run();
        PayCountDown();
    }

    void OnDetailError(Exception e)
    {
        ToastUtil.Toast(e.ConvertToMessage());
    }

    void PayCountDown()
    {
        // No timer is started when there is no remaining time or it has already reached zero.
        if (Model.RemainPaymentTime == null || Model.RemainPaymentTime.Value.TotalSeconds <= 0) return;
        // The due time is zero, so the first tick fires at once and removes a second right away.
        // Timer callbacks run on pool threads, so each tick is marshalled to the main thread
        // before it changes Model.
        _countdownTimer = new Timer((state) =>
        {
            MainThread.InvokeOnMainThreadAsync(() =>
            {
                Model.RemainPaymentTime -= TimeSpan.FromSeconds(1);
                if (Model.RemainPaymentTime.Value.TotalSeconds <= 0)
                {
                    // The timer is disposed before the alert appears, so the tick stops repeating
                    // while the dialog waits.
                    RealseCountdown();
                    Overtime();
                }
            });
        }, Model.RemainPaymentTime, TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(1));
    }

    async Task Overtime()
    {
        await UserDialogs.Instance.AlertAsync("订单超时，请重新下单。");
        // This runs only after the user dismisses the alert, and then leaves the page with the
        // Overtime result.
        UpperAndResult(OrderResult.Overtime);
    }

    /// <summary>
    /// The result is packed into a dictionary under ResultForOrder for UpperAsync. It defaults to
    /// Noting.
    /// </summary>
    Task UpperAndResult(OrderResult result = OrderResult.Noting) => UpperAsync(new()
    {
        {
            ResultForOrder,
            result
        }
    }, true);

    void RealseCountdown()
    {
        _countdownTimer?.Dispose();
        _countdownTimer = null;
    }
    
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Only a boxed long is accepted. A boxed int such as 5 fails the pattern, so nothing is
        // loaded. An id of 0 is also ignored.
        if (query.TryGetValue(ParamOrderId,out var id) && id is long orderId)
        {
            if (orderId != 0)
            {
                _orderId = orderId;
                GetOrderDetail(orderId);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // The countdown is stopped before base disposal, so no tick can touch Model after this
        // view model is torn down.
        RealseCountdown();
        base.Dispose(disposing);
    }

    [RelayCommand]
    async Task CancelOrder()
    {
        var r = await UserDialogs.Instance.ConfirmAsync("是否确认取消订单", "取消订单", "确认", "取消");
        if (!r) return;
        UserDialogs.Instance.ShowLoading("正在取消");
        _orderService!.CancelOrderObservable(_orderId)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe((r) =>
                {
                    // The message is sent before Model.OrderState is overwritten, so it still
                    // carries the previous status as the old value.
                    SendOrderStateChanged(Model.OrderState, OrderStatus.Cancelled);
                    Model.OrderState = OrderStatus.Cancelled;
                    Model.PaymentStateName = "已取消";
                    Model.Run();
                    ToastUtil.Toast("已取消该订单！");
                    UserDialogs.Instance.HideLoading();
                },
                (exception) =>
                {
                    UserDialogs.Instance.HideLoading();
                    ToastUtil.Toast(exception.ConvertToMessage());
                });
    }

    [RelayCommand]
    void AddToCart()
    {
        UserDialogs.Instance.ShowLoading("请稍后...");
        _orderService!.AddOrderProductsToCartObservable(_orderId)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .Do(r =>
            {
                // When the service returns items, the cart selection in the memory cache is
                // replaced with their ids. This runs after ObserveOn, so it is on the main
                // scheduler.
                if (r != null)
                {
                    ServiceLocator.GetService<IMemoryCache>()?.Set("shopping_cart_selection", r.Select(i => new ShoppingCartSelectionDto
                    {
                        Id = i.Id,
                        ProductId = i.ShopProductId,
                        UnitId = i.ShopProductUnitId
                    }));
                }
                // Cart listeners are notified and the shared cart is refreshed before the success
                // handler navigates to the cart page.
                StrongReferenceMessenger.Default.Send(new ShoppingCartUpdatedMessage("order"));
                CartCommonViewModel.Default.RefreshCommand?.Execute(null);
            })
            .UntilToDispose(this)
            .Subscribe((r) =>
            {
                UserDialogs.Instance.HideLoading();
                GotoAsync<WrapShoppingCartPage>();
            }, (exception) =>
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.AlertAsync(exception.ConvertToMessage());
            });
    }

    [RelayCommand]
    Task SeeLogistics()
    {
        // The order id goes under the same ParamOrderId key that this page reads.
        return GotoAsync<OrderFlowStatusPage>(null, true, new() { { ParamOrderId, _orderId } });
    }

    [RelayCommand]
    void Pay()
    {
        UserDialogs.Instance.ShowLoading("正在获取支付信息...");
        _orderService!.PayObservable(_orderId)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe((partPayId) =>
                {
                    // The state is announced as WaitDelivery once the payment info request
                    // succeeds, before the pay page opens. The part-pay id from the service goes
                    // along with the order number and amount due.
                    SendOrderStateChanged(Model.OrderState, OrderStatus.WaitDelivery);
                    GotoAsync<PayOrderPage>("../", true, new()
                    {
                        { "OrderId", _orderId },
                        { "OrderNumber", Model.OrderNumber },
                        { "PartPayId", partPayId },
                        { "PendingPaidAmount", Model.AmountDue },
                    });
                    UserDialogs.Instance.HideLoading();
                },
                (exception) =>
                {
                    UserDialogs.Instance.HideLoading();
                    ToastUtil.Toast(exception.ConvertToMessage());
                });
    }

    [RelayCommand]
    async Task ConfirmReceiving()
    {
        var r = await UserDialogs.Instance.ConfirmAsync("是否确认收货？", null, "确认", "取消");
        if (!r) return;
        UserDialogs.Instance.ShowLoading("请稍后...");
        _orderService!.ConfirmReceivingObservable(_orderId)
            .SubscribeOn(Scheduler.Default)
            .Do(r => { GetOrderDetail(_orderId); })
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe((r) =>
                {
                    SendOrderStateChanged(Model.OrderState, OrderStatus.Finish);
                    UserDialogs.Instance.HideLoading();
                    Model.OrderState = OrderStatus.Finish;
                    Model.PaymentStateName = "已完成";
                    Model.AmountDue = decimal.Zero;
                    ToastUtil.Toast("成功确认收货!");
                },
                (exception) =>
                {
                    UserDialogs.Instance.HideLoading();
                    ToastUtil.Toast(exception.ConvertToMessage());
                });
    }

    [RelayCommand]
    Task ApplyForAfterMarket()
    {
        // DistributorId comes from the loaded Model, so it is only set once OnDetail has run.
        return GotoAsync<AfterSaleApplyPage>(null, true, new()
        {
            { "OrderId", _orderId },
            { "DistributorId", Model.DistributorId }
        });
    }

    [RelayCommand]
    Task RefundDetail()
    {
        return GotoAsync<RefundDetailPage>(null, true, new() { { "OrderId", _orderId } });
    }

    [RelayCommand]
    Task AfterSaleDetail()
    {
        return GotoAsync<AfterSaleDetailPage>(null, true, new() { { "OrderId", _orderId } });
    }

    void SendOrderStateChanged(OrderStatus old, OrderStatus @new)
    {
        // The strong-reference messenger sends synchronously to every registered recipient of
        // OrderStateChangeMessage.
        StrongReferenceMessenger.Default.Send(new OrderStateChangeMessage(old, @new));
    }
}
