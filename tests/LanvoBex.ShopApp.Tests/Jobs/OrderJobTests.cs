/*
 * Drives the app through its real view models and pages as a user would, and checks the results
 * against the data the fixture exposes as app.Store. The first job goes from a home link to the
 * hot-selling list, through the buy popup and the cart, to settlement, submission and a payment
 * that does not complete. It then opens the order, cancels it and buys it again. The second job
 * signs in as another shop, whose settlement defaults to offline payment, and follows its order to
 * the success page, the Mine order list and an after-sale form that refuses bad input.
 */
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
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>Jobs from a shelf link to the hot-selling list, add to cart,
/// check out, submit, pay (not paid), see the order and cancel it.</summary>
[Collection(JobsCollection.Name)]
public class OrderJobTests(AppFixture app)
{
    [Fact]
    public async Task A_hot_selling_product_goes_through_the_cart_to_an_order_whose_payment_does_not_complete()
    {
        await app.SignInAsync();
        // The home tab's Navigate takes the JSON link a shelf carries, and the url CircumHotSale
        // leads to the hot-selling page.
        await app.Ui(() => app.Tab<HomeViewModel>().Navigate("{\"url\":\"CircumHotSale\"}"));
        var hot = Assert.IsType<HotSellingAroundViewModel>(Assert.IsType<HotSellingAroundPage>(app.Current).BindingContext);
        // The list fills asynchronously, so product 2004 is read only after it appears.
        await app.Until(() => hot.ItemsSource.Any(p => p.Id == 2004), "hot-selling list");
        Assert.Equal((1, "石牌粮油店"), (hot.ItemsSource.Single(p => p.Id == 2004).CustCount, hot.ItemsSource.Single(p => p.Id == 2004).HotShops));

        // The buy popup adds no more than the stock.
        await app.Ui(() => ((IAsyncRelayCommand)hot.BuyCommand).ExecuteAsync(hot.ItemsSource.First(p => p.Id == 2001)));
        // The popup is found on the Mopups stack rather than the navigation stack, and Single
        // requires exactly one open buy popup at this point.
        var rice = (ProductBuyViewModel)MopupService.Instance.PopupStack.OfType<ProductBuyPage>().Single().BindingContext;
        var stock = (int)app.Store.Products.Single(p => p.Id == 2001).Stock;
        // Pressing + one time more than the stored stock checks the cap: with a stock of 10,
        // eleven presses must leave the quantity at 10.
        await app.Do(() => Enumerable.Range(0, stock + 1).ToList().ForEach(_ => rice.IncreaseQuantityCommand.Execute(rice.Model.Units.Single())));
        Assert.Equal(stock, rice.Model.Units.Single().Quantity);
        // The rice popup is closed without buying, so the next lookup again finds a single popup.
        await app.Ui(() => MopupService.Instance.PopAsync());
        await app.Ui(() => ((IAsyncRelayCommand)hot.BuyCommand).ExecuteAsync(hot.ItemsSource.First(p => p.Id == 2004)));
        var buy = (ProductBuyViewModel)MopupService.Instance.PopupStack.OfType<ProductBuyPage>().Single().BindingContext;
        var unit = buy.Model.Units.Single();
        // The two presses and the popup's BuyCommand run in one UI call, and the cart line is then
        // expected with quantity 2.
        await app.Ui(() => { buy.IncreaseQuantityCommand.Execute(unit); buy.IncreaseQuantityCommand.Execute(unit); buy.BuyCommand.Execute(null); return Task.CompletedTask; });

        var cart = app.Tab<ShoppingCartViewModel>();
        await app.Until(() => cart.ShoppingCartModel.Items.SelectMany(g => g.Items).Any(i => i.ProductId == 2004 && i.Quantity == 2), "cart line");
        var line = cart.ShoppingCartModel.Items.SelectMany(g => g.Items).Single(i => i.ProductId == 2004);
        // The line is toggled only when it is not already selected, because toggling a selected
        // line would deselect it before settlement.
        if (!line.IsSelected)
            await app.Ui(() => cart.ShoppingCartModel.ToggleSelectUnitAsync(line));
        await app.Ui(() => cart.ProductSettlementCommand.ExecuteAsync(null));

        var order = Assert.IsType<OrderViewModel>(Assert.IsType<OrderPage>(app.Current).BindingContext);
        // IsOrderEnabled turning true marks the settlement as loaded. The shown paid total of 61
        // is later compared with the stored order's total, written there as 51 + 10.
        await app.Until(() => order.IsOrderEnabled, "settlement");
        Assert.Contains("实付：￥61", AppFixture.Texts(app.Current));
        await app.Ui(() => { order.SubmitOrderCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is PayOrderPage, "pay page");
        var pay = (PayOrderViewModel)app.Current.BindingContext;
        // Starting payment is expected to end on the not-complete page, and the stored order keeps
        // a paid amount of 0.
        await app.Ui(() => { pay.StartPayCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is OrderPayNotCompletePage, "not complete page");
        var placed = app.Store.Orders.Single(o => o.Id == pay.OrderId);
        Assert.Equal((51m + 10m, 0m), (placed.TotalAmount, placed.PayedAmount));
        // The ordered line leaves the cart asynchronously after submission, hence the wait.
        await app.Until(() => !cart.ShoppingCartModel.Items.Any(g => g.ProductId == 2004), "cart emptied of the ordered line");

        // The order's detail (as the order list opens it), then cancel it after confirming.
        await app.Ui(() => RouterHelper.GotoAsync<OrderDetailPage>(null, true, new() { [OrdersDetailViewModel.ParamOrderId] = pay.OrderId }));
        var detail = Assert.IsAssignableFrom<OrdersDetailViewModel>(app.Current.BindingContext);
        await app.Until(() => detail.Model.OrderState == OrderStatus.PendingPayment, "order detail");
        var page = app.Current;
        // The page must show the pending-payment label, the stored address, contact and phone, and
        // the line as product name, then price times quantity with its unit.
        Assert.All(new[] { "待付款", placed.Address, placed.Contactor, placed.TelePhone, "高筋面粉 2.5kg", "￥25.5x2.0袋" }, t => Assert.Contains(t, AppFixture.Texts(page)));
        Assert.Equal((true, true, false), (AppFixture.Button(page, "立即支付").IsVisible, AppFixture.Button(page, "取消订单").IsVisible, AppFixture.Button(page, "确认收货").IsVisible));
        // The cancel command asks for a confirmation, and the fixture's dialogs read their answer
        // from the console, so 确认 is queued before the command runs.
        Console.SetIn(new StringReader("确认\n"));
        await app.Run(AppFixture.Button(page, "取消订单").Command);
        await app.Until(() => AppFixture.Texts(page).Contains("已取消") && !AppFixture.Button(page, "取消订单").IsVisible, "cancelled");
        // The cancellation must also reach the store, not only the page.
        Assert.Equal(4, placed.Status);

        // Buy the cancelled order again.
        await app.Ui(() => { detail.AddToCartCommand.Execute(null); return Task.CompletedTask; });
        // Buying again navigates to the wrapped cart page and puts product 2004 back into the
        // cart.
        await app.Until(() => app.Current is WrapShoppingCartPage && cart.ShoppingCartModel.Items.Any(g => g.ProductId == 2004), "bought again");
    }

    /// <summary>Clear, + on a line of the cart page, units, cash on delivery: the shop that pays offline orders
    /// a box, which succeeds at once; its after-sale form checks amount and remark.</summary>
    [Fact]
    public async Task A_cash_on_delivery_order_succeeds_at_once_and_its_after_sale_form_checks_amount_and_remark()
    {
        // This job runs as the shipai account. The session is therefore cleared, and a token is
        // granted directly through the account service instead of through the login page.
        PreferenceService.Logout();
        var token = await app.Get<IAccountService>().GrantTokenAsync("password", new TokenRequestDto { Username = "shipai", Password = "Shop@123" });
        await app.Do(() => PreferenceService.SetToken(token));
        try
        {
            await OfflineOrderAsync();
        }
        finally
        {
            // Logging out in finally keeps the shipai session out of later jobs in the collection,
            // even when an assertion fails.
            PreferenceService.Logout();
        }
    }

    async Task OfflineOrderAsync()
    {
        var cart = app.Tab<ShoppingCartViewModel>();
        // Clearing must empty both the cart model and the store's lines for customer 3004, the
        // customer this account's orders are placed under.
        cart.ClearShoppingCartCommand.Execute(null);
        await app.Until(() => cart.ShoppingCartModel.Items.Count == 0 && !app.Store.Cart.Any(l => l.CustomerId == 3004), "cart cleared");
        // Sending a ProductAddCartMessage on the default messenger adds product 2003 to the cart
        // without opening a product page.
        StrongReferenceMessenger.Default.Send(new ProductAddCartMessage("product", 2003, 20032, 1));
        await app.Until(() => cart.ShoppingCartModel.Items.Any(g => g.ProductId == 2003), "cart line");
        var line = cart.ShoppingCartModel.Items.Single().Items.Single();
        Assert.Equal(("箱/24瓶", 42m), (line.Description, line.Price));
        if (!line.IsSelected)
            await app.Ui(() => cart.ShoppingCartModel.ToggleSelectUnitAsync(line));
        // The cart tab's page is brought up and refreshed, so that its rendered HTML contains the
        // product before any button is clicked.
        var page = await AccountJobTests.TabPageAsync<ShoppingCartPage>(app);
        await app.Do(() => cart.RefreshShoppingCartCommand.Execute(null));
        await app.Until(() => cart.ShoppingCartModel.TotalAmount > 0 && AppFixture.Html(page).Contains("矿泉水"), "cart page");
        var total = cart.ShoppingCartModel.TotalAmount;
        // The button at index 1 is the line's +. The stored quantity must become 2, and the total
        // must rise above the one read just before.
        await AppFixture.Click(page, "button", 1);
        await app.Until(() => app.Store.Cart.Single(l => l.CustomerId == 3004).Quantity == 2 && cart.ShoppingCartModel.TotalAmount > total, "+ saved, total up");
        await app.Ui(() => cart.ProductSettlementCommand.ExecuteAsync(null));
        var order = Assert.IsType<OrderViewModel>(app.Current.BindingContext);
        await app.Until(() => order.IsOrderEnabled, "settlement");
        // For this shop the settlement preselects offline payment, so submitting leads straight to
        // the success page instead of a pay page.
        Assert.Equal(PayMethod.Offline, order.Model.PayMethod);
        await app.Ui(() => { order.SubmitOrderCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is OrderSucceedPage, "success page");
        Assert.Contains(app.Current.GetVisualTreeDescendants().OfType<Label>(), l => l.Text == "提交成功");
        var placed = app.Store.Orders.Single(o => o.Id == ((OrderSucceedPage)app.Current).OrderId);
        Assert.Equal((1, 2, 3004L), (placed.Status, placed.PayType, placed.CustomerId));

        // The Mine tab's "to ship" counter opens the list, which shows the order; its row opens the detail.
        await app.Ui(() => app.Tab<MineViewModel>().GoOrderListCommand.ExecuteAsync("1"));
        // The argument "1" passed to GoOrderListCommand is what the Mine tab's to-ship counter
        // opens the order list with.
        var orders = Assert.IsType<OrderListPage>(app.Current);
        await app.Until(() => AppFixture.Html(orders).Contains(placed.BillNo), "order list");
        await app.Ui(() => RouterHelper.GotoAsync<OrderDetailPage>(null, true, new() { [OrdersDetailViewModel.ParamOrderId] = placed.Id }));
        var detail = Assert.IsAssignableFrom<OrdersDetailViewModel>(app.Current.BindingContext);
        await app.Until(() => detail.Model.OrderState == OrderStatus.PendingShipment, "order detail");
        await app.Ui(() => detail.ApplyForAfterMarketCommand.ExecuteAsync(null));
        var apply = Assert.IsType<AfterSaleApplyViewModel>(Assert.IsType<AfterSaleApplyPage>(app.Current).BindingContext);
        // The after-sale form is ready once it has its one spec and its only-refund calculation is
        // Reject, which leaves a refund-only maximum of 0.
        await app.Until(() => apply.Model.Specs.Count == 1 && apply.Model.OnlyRefundCalculateState == RefundCalculateState.Reject, "after-sale form");
        Assert.Equal(0m, apply.Model.OnlyRefundMaxAmount);
        // The + image is found by its icon file, and its tap recognizer's command is run with its
        // own parameter, as a tap would run it.
        var add = app.Current.GetVisualTreeDescendants().OfType<Image>().Single(i => i.Source is FileImageSource { File: "icon_add_quantity" }).GestureRecognizers.OfType<TapGestureRecognizer>().Single();
        await app.Do(() => add.Command.Execute(add.CommandParameter));
        Assert.Equal(1, apply.Model.Specs.Single().Details.Single().ReturnQuantity);
        // Reading the console here discards earlier output, so the match below sees only the
        // messages of the two submissions.
        app.TakeConsole();
        // An amount of 0 must be refused as an incorrect refund amount. The amount of 10 gets past
        // that check but is then refused for the missing remark, and neither attempt creates a
        // refund in the store.
        apply.Model.OnlyRefundAmount = 0;
        await app.Ui(() => apply.SubmitAfterSaleCommand.ExecuteAsync(null));
        apply.Model.OnlyRefundAmount = 10;
        await app.Ui(() => apply.SubmitAfterSaleCommand.ExecuteAsync(null));
        Assert.Matches("请输入正确退款金额(.|\n)*请输入售后说明", app.TakeConsole());
        Assert.Empty(app.Store.Refunds.Where(r => r.OrderId == placed.Id));
    }
}
