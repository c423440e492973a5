using System.Reactive.Linq;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views.Orders;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>Jobs on placed orders: J24, J31, J32, J33 and J36 (with J35's submit).</summary>
[Collection(JobsCollection.Name)]
public class OrderFlowJobTests(AppFixture app)
{
    /// <summary>An online order for one bag of flour (25.5) plus freight (10), as the order screen submits it.</summary>
    async Task<SubmitOrderResultDto> PlaceAsync()
    {
        await app.SignInAsync();
        return await app.Get<IOrderService>().SubmitOrderObservable(new SubmitOrderDto
        {
            AddressId = 4001, DeliveryType = "SongHuo", PayType = PayMethod.Online, Details = new() { new() { ShopProductId = 2004, ShopProductUnitId = 20041, Qty = 1 } },
        });
    }

    async Task<OrdersDetailViewModel> OpenDetailAsync(long id, OrderStatus state)
    {
        await app.Ui(() => RouterHelper.GotoAsync<OrderDetailPage>(null, true, new() { [OrdersDetailViewModel.ParamOrderId] = id }));
        var detail = Assert.IsAssignableFrom<OrdersDetailViewModel>(app.Current.BindingContext);
        await app.Until(() => detail.Model.OrderState == state, "order detail");
        return detail;
    }

    /// <summary>J33 and J31: a pending order's detail shows its waybill (copied), then pays again for the whole amount; payment does not complete, and can be tried again.</summary>
    [Fact]
    public async Task A_pending_order_shows_its_waybill_and_its_payment_from_the_detail_does_not_complete()
    {
        var placed = await PlaceAsync();
        var detail = await OpenDetailAsync(placed.SedoId, OrderStatus.PendingPayment);
        await app.Ui(() => detail.SeeLogisticsCommand.ExecuteAsync(null));
        var flow = Assert.IsType<OrderFlowStatusViewModel>(Assert.IsType<OrderFlowStatusPage>(app.Current).BindingContext);
        await app.Until(() => flow.SelectedItemModle.IsSelected && flow.SelectedItemModle.BillNo == placed.SedoBillNo, "waybill");
        Assert.Contains(flow.SelectedItemModle.Nodes, n => n.Code == "10" && n.Title == "已生成");
        await app.Do(() => flow.CopyCommand.Execute(null));
        await app.Until(() => app.TakeConsole().Contains("已复制单号"), "copied");
        Assert.Equal(placed.SedoBillNo, await Clipboard.Default.GetTextAsync());
        await app.Ui(() => Shell.Current.GoToAsync(".."));

        await app.Ui(() => { detail.PayCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is PayOrderPage, "pay page");
        var pay = (PayOrderViewModel)app.Current.BindingContext;
        var order = app.Store.Orders.Single(o => o.Id == placed.SedoId);
        Assert.Equal((35.5m, order.PartPayId), (pay.PendingPaidAmount, pay.PartPayId));
        await app.Ui(() => { pay.StartPayCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is OrderPayNotCompletePage, "not complete page");
        Assert.Equal((0, 0m), (order.Status, order.PayedAmount));

        // Its pay button leads back to paying the order.
        await app.Do(() => AppFixture.Tap(app.Current.GetVisualTreeDescendants().OfType<Border>().First(b => b.GestureRecognizers.Count > 0)));
        await app.Until(() => app.Current is PayOrderPage, "pay again");
    }

    /// <summary>J32: receipt of a paid order is confirmed from its detail after the confirm dialog.</summary>
    [Fact]
    public async Task Confirming_receipt_completes_a_paid_order()
    {
        var placed = await PlaceAsync();
        var orders = app.Get<IOrderService>();
        var trade = await orders.PayObservable(new OrderPrePayDto { SedoId = placed.SedoId, PartPayId = await orders.PayObservable(placed.SedoId), PaymentType = OnlinePaymentType.WechatPay });
        app.Store.Payments.ReportPaid(trade.MerOrderId);
        await orders.CheckOrderPayStatusAsync(placed.SedoId, 0);

        var detail = await OpenDetailAsync(placed.SedoId, OrderStatus.PendingShipment);
        Console.SetIn(new StringReader("确认\n"));
        await app.Ui(() => detail.ConfirmReceivingCommand.ExecuteAsync(null));
        await app.Until(() => detail.Model.OrderState == OrderStatus.Completed && app.TakeConsole().Contains("成功确认收货"), "receipt confirmed");
        Assert.Equal(3, app.Store.Orders.Single(o => o.Id == placed.SedoId).Status);
    }

    /// <summary>J35 and J36: a paid order's refund request lands on its after-sale detail and is listed with its refund.</summary>
    [Fact]
    public async Task A_refund_requested_on_a_paid_order_shows_in_the_after_sale_list_and_details()
    {
        var placed = await PlaceAsync();
        var orders = app.Get<IOrderService>();
        var trade = await orders.PayObservable(new OrderPrePayDto { SedoId = placed.SedoId, PartPayId = await orders.PayObservable(placed.SedoId), PaymentType = OnlinePaymentType.WechatPay });
        app.Store.Payments.ReportPaid(trade.MerOrderId);
        Assert.Equal(OrderPayStatus.Yes, await orders.CheckOrderPayStatusAsync(placed.SedoId, 0));

        var detail = await OpenDetailAsync(placed.SedoId, OrderStatus.PendingShipment);
        await app.Ui(() => detail.ApplyForAfterMarketCommand.ExecuteAsync(null));
        var apply = Assert.IsType<AfterSaleApplyViewModel>(app.Current.BindingContext);
        await app.Until(() => apply.Model.OnlyRefundCalculateState == RefundCalculateState.Complete, "refundable amount");
        Assert.Equal(35.5m, apply.Model.OnlyRefundMaxAmount);
        (apply.Model.OnlyRefundAmount, apply.Model.Remark) = (20m, "面粉受潮");
        Console.SetIn(new StringReader("确认\n"));
        await app.Ui(() => apply.SubmitAfterSaleCommand.ExecuteAsync(null));
        await app.Until(() => app.Current.BindingContext is AfterSaleDetailViewModel d && d.Model.Remark == "面粉受潮" && d.Model.ApplyAmount == 20m, "after-sale detail");

        await app.Ui(() => ((IAsyncRelayCommand)app.Tab<MineViewModel>().AfterSaleAndRefundCommand).ExecuteAsync(null));
        var list = Assert.IsType<AfterSaleListPage>(app.Current);
        var sales = (AfterSaleListViewModel)list.BindingContext;
        await app.Until(() => sales.ItemsSource.Any(i => i.OrderId == placed.SedoId)
                              && AppFixture.Html(list).Contains("退款详情"), "after-sale list");
        await app.Ui(() => sales.RefundDetailCommand.ExecuteAsync(sales.ItemsSource.Single(i => i.OrderId == placed.SedoId)));
        var refund = Assert.IsType<RefundDetailViewModel>(app.Current.BindingContext);
        await app.Until(() => refund.Model.RefundAmount == 20m && refund.Model.AlreadyPaidAmount == 35.5m, "refund detail");
        Assert.Equal(placed.SedoBillNo, refund.Model.OrderNumber);
    }

    /// <summary>J24: an ordered product is listed as frequently bought on the cart page, and its quantity there goes into the cart.</summary>
    [Fact]
    public async Task A_frequently_bought_product_is_put_into_the_cart_from_the_cart_page()
    {
        await PlaceAsync();
        var cart = app.Tab<ShoppingCartViewModel>();
        await app.Ui(() => { cart.SwitchTabCommand.Execute("freq"); return Task.CompletedTask; });
        await app.Until(() => cart.FrequentlyBoughtModel.Items.Any(p => p.Id == 2004), "frequently bought");
        var unit = cart.FrequentlyBoughtModel.Items.Single(p => p.Id == 2004).Units.Single();
        await app.Ui(() => { unit.Quantity = 3; return Task.CompletedTask; });
        await app.Until(() => app.Store.Cart.Any(l => l.ProductId == 2004 && l.Quantity == 3), "put into the cart");
        await app.Ui(() => { unit.Quantity = 0; return Task.CompletedTask; });
        await app.Until(() => !app.Store.Cart.Any(l => l.ProductId == 2004), "taken out again");
    }
}
