using CommunityToolkit.Mvvm.Input;
using LanvoBex.ShopApp.ViewModels.Promotion;
using LanvoBex.ShopApp.Views.Promotion;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Orders;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Messages;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.Views.Sales;
using Mopups.Services;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>Jobs J10 (shelf link), J18, J22, J23, J25, J26, J27, J29, J30: from a shelf link to the hot-selling list, add to cart,
/// check out, submit, pay (not paid), see the order and cancel it.</summary>
[Collection(JobsCollection.Name)]
public class OrderJobTests(AppFixture app)
{
    [Fact]
    public async Task A_hot_selling_product_goes_through_the_cart_to_an_order_whose_payment_does_not_complete()
    {
        await app.SignInAsync();
        await app.Ui(() => app.Tab<HomeViewModel>().Navigate("{\"url\":\"CircumHotSale\"}"));
        var hot = Assert.IsType<HotSellingAroundViewModel>(Assert.IsType<HotSellingAroundPage>(app.Current).BindingContext);
        await app.Until(() => hot.ItemsSource.Any(p => p.Id == 2004), "hot-selling list");

        // The buy popup adds no more than the stock.
        await app.Ui(() => ((IAsyncRelayCommand)hot.BuyCommand).ExecuteAsync(hot.ItemsSource.First(p => p.Id == 2001)));
        var rice = (ProductBuyViewModel)MopupService.Instance.PopupStack.OfType<ProductBuyPage>().Single().BindingContext;
        var stock = (int)app.Store.Products.Single(p => p.Id == 2001).Stock;
        await app.Do(() => Enumerable.Range(0, stock + 1).ToList().ForEach(_ => rice.IncreaseQuantityCommand.Execute(rice.Model.Units.Single())));
        Assert.Equal(stock, rice.Model.Units.Single().Quantity);
        await app.Ui(() => MopupService.Instance.PopAsync());
        await app.Ui(() => ((IAsyncRelayCommand)hot.BuyCommand).ExecuteAsync(hot.ItemsSource.First(p => p.Id == 2004)));
        var buy = (ProductBuyViewModel)MopupService.Instance.PopupStack.OfType<ProductBuyPage>().Single().BindingContext;
        var unit = buy.Model.Units.Single();
        await app.Ui(() => { buy.IncreaseQuantityCommand.Execute(unit); buy.IncreaseQuantityCommand.Execute(unit); buy.BuyCommand.Execute(null); return Task.CompletedTask; });

        var cart = app.Tab<ShoppingCartViewModel>();
        await app.Until(() => cart.ShoppingCartModel.Items.SelectMany(g => g.Items).Any(i => i.ProductId == 2004 && i.Quantity == 2), "cart line");
        var line = cart.ShoppingCartModel.Items.SelectMany(g => g.Items).Single(i => i.ProductId == 2004);
        if (!line.IsSelected)
            await app.Ui(() => cart.ShoppingCartModel.ToggleSelectUnitAsync(line));
        await app.Ui(() => cart.ProductSettlementCommand.ExecuteAsync(null));

        var order = Assert.IsType<OrderViewModel>(Assert.IsType<OrderPage>(app.Current).BindingContext);
        await app.Until(() => order.IsOrderEnabled, "settlement");
        Assert.Equal(51m + 10m, order.Model.ActualPayment);
        await app.Ui(() => { order.SubmitOrderCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is PayOrderPage, "pay page");
        var pay = (PayOrderViewModel)app.Current.BindingContext;
        await app.Ui(() => { pay.StartPayCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is OrderPayNotCompletePage, "not complete page");
        var placed = app.Store.Orders.Single(o => o.Id == pay.OrderId);
        Assert.Equal((51m + 10m, 0m), (placed.TotalAmount, placed.PayedAmount));
        await app.Until(() => !cart.ShoppingCartModel.Items.Any(g => g.ProductId == 2004), "cart emptied of the ordered line");

        // J29, J30: the order's detail (as the order list opens it), then cancel it after confirming.
        await app.Ui(() => RouterHelper.GotoAsync<OrderDetailPage>(null, true, new() { [OrdersDetailViewModel.ParamOrderId] = pay.OrderId }));
        var detail = Assert.IsAssignableFrom<OrdersDetailViewModel>(app.Current.BindingContext);
        await app.Until(() => detail.Model.OrderState == OrderStatus.PendingPayment, "order detail");
        Console.SetIn(new StringReader("确认\n"));
        await app.Ui(() => detail.CancelOrderCommand.ExecuteAsync(null));
        await app.Until(() => detail.Model.OrderState == OrderStatus.Cancelled, "cancelled");
        Assert.Equal(4, placed.Status);

        // J34: buy the cancelled order again.
        await app.Ui(() => { detail.AddToCartCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is WrapShoppingCartPage && cart.ShoppingCartModel.Items.Any(g => g.ProductId == 2004), "bought again");
    }

    /// <summary>J23 (clear, + on a line of the cart page), J26 cash on delivery, J28, J29, J35: after-sale checks on an order with nothing paid online.</summary>
    [Fact]
    public async Task A_cash_on_delivery_order_succeeds_at_once_and_its_after_sale_form_checks_amount_and_remark()
    {
        await app.SignInAsync();
        var cart = app.Tab<ShoppingCartViewModel>();
        cart.ClearShoppingCartCommand.Execute(null);
        await app.Until(() => cart.ShoppingCartModel.Items.Count == 0 && app.Store.Cart.Count == 0, "cart cleared");
        StrongReferenceMessenger.Default.Send(new ProductAddCartMessage("product", 2002, 20021, 1));
        await app.Until(() => cart.ShoppingCartModel.Items.Any(g => g.ProductId == 2002), "cart line");
        var line = cart.ShoppingCartModel.Items.Single().Items.Single();
        if (!line.IsSelected)
            await app.Ui(() => cart.ShoppingCartModel.ToggleSelectUnitAsync(line));
        var page = await AccountJobTests.TabPageAsync<ShoppingCartPage>(app);
        await app.Do(() => cart.RefreshShoppingCartCommand.Execute(null));
        await app.Until(() => cart.ShoppingCartModel.TotalAmount > 0 && AppFixture.Html(page).Contains("金龙鱼花生油"), "cart page");
        var total = cart.ShoppingCartModel.TotalAmount;
        await AppFixture.Click(page, "button", 1);
        await app.Until(() => app.Store.Cart.Single().Quantity == 2 && cart.ShoppingCartModel.TotalAmount > total, "+ saved, total up");
        await app.Ui(() => cart.ProductSettlementCommand.ExecuteAsync(null));
        var order = Assert.IsType<OrderViewModel>(app.Current.BindingContext);
        await app.Until(() => order.IsOrderEnabled, "settlement");
        order.Model.PayMethod = PayMethod.Offline;
        await app.Until(() => order.IsOrderEnabled && !order.IsSettling, "resettlement");
        await app.Ui(() => { order.SubmitOrderCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is OrderSucceedPage, "success page");
        var placed = app.Store.Orders.Single(o => o.Id == ((OrderSucceedPage)app.Current).OrderId);
        Assert.Equal((1, 2), (placed.Status, placed.PayType));

        // J28: the Mine tab's "to ship" counter opens the list, which shows the order; its row opens the detail.
        await app.Ui(() => app.Tab<MineViewModel>().GoOrderListCommand.ExecuteAsync("1"));
        var orders = Assert.IsType<OrderListPage>(app.Current);
        await app.Until(() => AppFixture.Html(orders).Contains(placed.BillNo), "order list");
        await app.Ui(() => RouterHelper.GotoAsync<OrderDetailPage>(null, true, new() { [OrdersDetailViewModel.ParamOrderId] = placed.Id }));
        var detail = Assert.IsAssignableFrom<OrdersDetailViewModel>(app.Current.BindingContext);
        await app.Until(() => detail.Model.OrderState == OrderStatus.PendingShipment, "order detail");
        await app.Ui(() => detail.ApplyForAfterMarketCommand.ExecuteAsync(null));
        var apply = Assert.IsType<AfterSaleApplyViewModel>(Assert.IsType<AfterSaleApplyPage>(app.Current).BindingContext);
        await app.Until(() => apply.Model.Specs.Count == 1 && apply.Model.OnlyRefundCalculateState == RefundCalculateState.Reject, "after-sale form");
        Assert.Equal(0m, apply.Model.OnlyRefundMaxAmount);
        app.TakeConsole();
        apply.Model.OnlyRefundAmount = 0;
        await app.Ui(() => apply.SubmitAfterSaleCommand.ExecuteAsync(null));
        apply.Model.OnlyRefundAmount = 10;
        await app.Ui(() => apply.SubmitAfterSaleCommand.ExecuteAsync(null));
        Assert.Matches("请输入正确退款金额(.|\n)*请输入售后说明", app.TakeConsole());
        Assert.Empty(app.Store.Refunds.Where(r => r.OrderId == placed.Id));
    }
}
