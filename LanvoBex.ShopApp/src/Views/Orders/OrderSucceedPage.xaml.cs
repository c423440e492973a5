/*
 * Shell shows this page after an order is placed, filling the order id, pay method, online payment
 * type and paid amount from query parameters. Setting the pay method also sets the page title. One
 * tap handler opens the order detail page for this order. The other re-adds the order's products
 * to the cart in the background, caches the returned items as the cart selection, notifies and
 * refreshes the cart, then opens the cart page. On failure it shows an error alert instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Acr.UserDialogs;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.Views.Base;
using LanvoBex.ShopApp.Views.Sales;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp.Views.Orders;

[QueryProperty(nameof(OrderId), "OrderId")]
[QueryProperty(nameof(PayMethod), "PayMethod")]
[QueryProperty(nameof(OnlinePaymentType), "OnlinePaymentType")]
[QueryProperty(nameof(PaidAmount), "PaidAmount")]
[ShellRoute("orderSucceed")]
public partial class OrderSucceedPage : ToolbarPage
{
    public OrderSucceedPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Filled from the "OrderId" query parameter and read by both tap handlers.
    /// </summary>
    public long OrderId { get; set; }

    private decimal _paidAmount;

    public decimal PaidAmount
    {
        get => _paidAmount;
        set
        {
            _paidAmount = value;
            // Raising the change lets page bindings update once Shell applies the query value.
            OnPropertyChanged();
        }
    }

    private PayMethod _payMethod;

    public PayMethod PayMethod
    {
        get => _payMethod;
        set
        {
            _payMethod = value;
            // Online gets one title; every other pay method gets the other.
            Title = value == PayMethod.Online ? "提交订单" : "支付订单";
            OnPropertyChanged();
        }
    }

    private OnlinePaymentType _onlinePaymentType;

    public OnlinePaymentType OnlinePaymentType
    {
        get => _onlinePaymentType;
        set
        {
            _onlinePaymentType = value;
            OnPropertyChanged();
        }
    }

    // 查看订单
    private void OnCheckOrder(object sender, TappedEventArgs e)
    {
        // Passes OrderId to the detail page under the key "ParamOrderId".
        RouterHelper.GotoAsync<OrderDetailPage>(null, true, new Dictionary<string, object>
        {
            ["ParamOrderId"] = OrderId
        });
    }

    // 再来一单
    private void OnOrderAgain(object sender, TappedEventArgs e)
    {
        UserDialogs.Instance.ShowLoading("请稍后...");
        // The cart call runs on the default scheduler, and results come back on the main
        // scheduler, so the UI work in Do and Subscribe runs there.
        ServiceLocator.GetService<IOrderService>(false)
            .AddOrderProductsToCartObservable(OrderId)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .Do(r =>
            {
                if (r != null)
                {
                    ServiceLocator.GetService<IMemoryCache>(false).Set("shopping_cart_selection",
                        r.Select(i => new ShoppingCartSelectionDto
                        {
                            Id = i.Id,
                            ProductId = i.ShopProductId,
                            UnitId = i.ShopProductUnitId
                        }));
                }

                // 发送messaging
                var message = new ShoppingCartUpdatedMessage("order", 0);
                // The message and cart refresh run even when r is null.
                StrongReferenceMessenger.Default.Send(message);

                // 刷新购物车
                CartCommonViewModel.Default.RefreshCommand?.Execute(null);
            })
            .UntilToDispose(this)
            .Subscribe(r =>
            {
                // The loading dialog is hidden on both the success and error paths, so it never
                // stays up.
                UserDialogs.Instance.HideLoading();

                // 进入购物车
                RouterHelper.GotoAsync<WrapShoppingCartPage>();
            }, exception =>
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.AlertAsync(exception.ConvertToMessage());
            });
    }
}
