/*
 * Runs order jobs in the shared app: placing orders directly through IOrderService, opening them
 * from the Mine tab's lists, paying, tracking waybills, confirming receipt, requesting a refund
 * and refilling the cart from frequently bought products. Orders are picked out of the fixture's
 * ShopStore by customer, status and flags, and the same store objects are read again after each
 * action to see what the server changed. OpenFromListAsync signs in, opens a status list, waits
 * for the order's bill number in the rendered HTML and then hands over to OpenDetailAsync, which
 * routes to the detail and waits for the expected state. Confirm dialogs are answered by a line
 * placed on Console.In beforehand, and toasts are read back with TakeConsole.
 */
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
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Orders;
using Mopups.Services;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>Jobs on orders, placed and from the order history.</summary>
[Collection(JobsCollection.Name)]
public class OrderFlowJobTests(AppFixture app)
{
    /// <summary>An online order for one bag of flour (25.5) plus freight (10), as the order screen submits it.</summary>
    async Task<SubmitOrderResultDto> PlaceAsync()
    {
        await app.SignInAsync();
        // Awaiting the observable yields its last value, the submit result; this places the order
        // without going through the order screen.
        return await app.Get<IOrderService>().SubmitOrderObservable(new SubmitOrderDto
        {
            AddressId = 4001, DeliveryType = "SongHuo", PayType = PayMethod.Online, Details = new() { new() { ShopProductId = 2004, ShopProductUnitId = 20041, Qty = 1 } },
        });
    }

    async Task<OrdersDetailViewModel> OpenDetailAsync(long id, OrderStatus state)
    {
        // Routes to the detail page with the order id under ParamOrderId in the parameter
        // dictionary.
        await app.Ui(() => RouterHelper.GotoAsync<OrderDetailPage>(null, true, new() { [OrdersDetailViewModel.ParamOrderId] = id }));
        // IsAssignableFrom also accepts a view model derived from OrdersDetailViewModel.
        var detail = Assert.IsAssignableFrom<OrdersDetailViewModel>(app.Current.BindingContext);
        // The model fills in asynchronously; a wrong expected state makes Until time out with
        // "order detail".
        await app.Until(() => detail.Model.OrderState == state, "order detail");
        return detail;
    }

    /// <summary>Opens the Mine tab's order list of that status, waits until it shows the order, and opens its detail as a row tap does.</summary>
    async Task<OrdersDetailViewModel> OpenFromListAsync(string status, long id, OrderStatus state)
    {
        await app.SignInAsync();
        // The command takes the status as a string, the same value the Mine tab's buttons pass.
        await app.Ui(() => app.Tab<MineViewModel>().GoOrderListCommand.ExecuteAsync(status));
        var list = Assert.IsType<OrderListPage>(app.Current);
        // The bill number from the store is the marker that the list has rendered this order.
        var billNo = app.Store.Orders.Single(o => o.Id == id).BillNo;
        await app.Until(() => AppFixture.Html(list).Contains(billNo), "order list");
        return await OpenDetailAsync(id, state);
    }

    /// <summary>A shipped order paid offline owes its balance, which its detail pays; payment does not complete.</summary>
    [Fact]
    public async Task A_shipped_order_owing_its_balance_pays_it_from_the_detail_and_payment_does_not_complete()
    {
        // Single needs exactly one order of customer 3001 with pay type 2 and status 2 in the
        // store.
        var order = app.Store.Orders.Single(o => o.CustomerId == 3001 && o.PayType == 2 && o.Status == 2);
        var detail = await OpenFromListAsync("2", order.Id, OrderStatus.PendingReceipt);
        // An order owing its balance needs a final payment, cannot yet be confirmed as received,
        // and owes its whole total.
        Assert.Equal((true, false, order.TotalAmount), (detail.Model.IsNeedPayFinal, detail.Model.IsAllowConfirmReceiving, detail.Model.AmountDue));

        await app.Ui(() => { detail.PayCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is PayOrderPage, "pay page");
        var pay = (PayOrderViewModel)app.Current.BindingContext;
        // The pay page carries the amount and the part-pay id of the order's outstanding balance.
        Assert.Equal((order.TotalAmount, order.PartPayId), (pay.PendingPaidAmount, pay.PartPayId));
        await app.Ui(() => { pay.StartPayCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is OrderPayNotCompletePage, "not complete page");
        // The store's order is untouched by the unfinished payment: still status 2 with nothing
        // paid.
        Assert.Equal((2, 0m), (order.Status, order.PayedAmount));

        // Its pay button leads back to paying the order.
        await app.Do(() => AppFixture.Tap(app.Current.GetVisualTreeDescendants().OfType<Border>().First(b => b.GestureRecognizers.Count > 0)));
        // The first Border carrying a gesture recognizer is taken as the pay button; landing on
        // the pay page again shows it worked.
        await app.Until(() => app.Current is PayOrderPage, "pay again");
    }

    /// <summary>An OMS order awaiting receipt shows its waybills' nodes, and its receipt is confirmed after the confirm dialog.</summary>
    [Fact]
    public async Task An_order_awaiting_receipt_shows_its_waybills_and_its_receipt_is_confirmed()
    {
        // Single needs exactly one OMS order for customer 3001.
        var order = app.Store.Orders.Single(o => o.CustomerId == 3001 && o.IsOms);
        var detail = await OpenFromListAsync("2", order.Id, OrderStatus.PendingReceipt);
        Assert.True(detail.Model.IsCheckLogisticsEnabled && detail.Model.IsAllowConfirmReceiving);

        await app.Ui(() => detail.SeeLogisticsCommand.ExecuteAsync(null));
        var flow = Assert.IsType<OrderFlowStatusViewModel>(Assert.IsType<OrderFlowStatusPage>(app.Current).BindingContext);
        // Waits for both waybills and for one of them to be selected, since the nodes below are
        // read from the selected one.
        await app.Until(() => flow.Items.Count == 2 && flow.SelectedItemModle.IsSelected, "waybills");
        // The waybills appear in the order the store lists them.
        Assert.Equal(order.Waybills.Select(w => w.No), flow.Items.Select(i => i.BillNo));
        Assert.Equal(("调度发运", "金龙鱼花生油 5L"), (flow.SelectedItemModle.CurrentNodeDesc, flow.SelectedItemModle.Products.Single().Name));
        // The selected waybill's nodes include the one coded T20 with the expected text in its
        // description.
        Assert.Contains(flow.SelectedItemModle.Nodes, n => n.Code == "T20" && n.Description.Contains("刘师傅"));
        await app.Do(() => flow.CopyCommand.Execute(null));
        // The copy command reports by toast, which the fixture reads off the console.
        await app.Until(() => app.TakeConsole().Contains("已复制单号"), "copied");
        Assert.Equal(flow.SelectedItemModle.BillNo, await Clipboard.Default.GetTextAsync());
        // Goes back to the order detail, whose view model is still held in detail.
        await app.Ui(() => Shell.Current.GoToAsync(".."));

        // The confirm dialog reads its answer from the console, so the reply must be in place
        // before the command runs.
        Console.SetIn(new StringReader("确认\n"));
        await app.Ui(() => detail.ConfirmReceivingCommand.ExecuteAsync(null));
        // Both the model's new state and the success toast are required before checking the store.
        await app.Until(() => detail.Model.OrderState == OrderStatus.Completed && app.TakeConsole().Contains("成功确认收货"), "receipt confirmed");
        // Status 3 in the store means the server recorded the receipt.
        Assert.Equal(3, order.Status);
    }

    /// <summary>A tab chosen while the last tab's first page is still being fetched lists its own orders from their first page.</summary>
    [Fact]
    public async Task A_tab_chosen_while_the_order_list_loads_shows_its_orders()
    {
        await app.SignInAsync();
        // The gate that keeps the server busy until the tab has been switched.
        using var answer = new ManualResetEventSlim();
        // The server answers each request under a lock on its store; holding it keeps the first page in flight.
        var server = Task.Run(() => { lock (app.Store) answer.Wait(); });
        await app.Ui(() => app.Tab<MineViewModel>().GoOrderListCommand.ExecuteAsync("3"));
        var list = Assert.IsType<OrderListPage>(app.Current);
        var tabs = ((OrderListViewModel)list.BindingContext).Filters;
        // The list opened with status "3" must first select the completed tab.
        await app.Until(() => tabs.Single(f => f.Status == OrderStatus.Completed).IsSelected, "completed tab");
        // The fixed wait lets the completed tab's first-page request reach the blocked server.
        await Task.Delay(1000);
        // The tab is switched while that first page is still unanswered.
        await app.Do(() => tabs.Single(f => f.Status == OrderStatus.PendingReceipt).SelectCommand.Execute(null));
        // Opening the gate lets both requests through, and awaiting the task makes sure the lock
        // has been let go.
        answer.Set();
        await server;

        string[] Bills(int status) => app.Store.Orders.Where(o => o.CustomerId == 3001 && o.Status == status).Select(o => o.BillNo).ToArray();
        // Every bill of customer 3001's orders awaiting receipt must appear.
        await app.Until(() => Bills(2).All(AppFixture.Html(list).Contains), "orders awaiting receipt");
        // No completed order may appear, so the late answer for the earlier tab did not land in
        // the list.
        Assert.DoesNotContain(Bills(3), AppFixture.Html(list).Contains);
    }

    /// <summary>A refund requested on a completed order lands on its after-sale detail and is listed with its refund.</summary>
    [Fact]
    public async Task A_refund_requested_on_a_completed_order_shows_in_the_after_sale_list_and_details()
    {
        // Picks the one completed, non-OMS order of customer 3001 without a refund yet, so this
        // refund is its first; once refunded it leaves that set, so Single fails if the test runs
        // twice on one store.
        var order = app.Store.Orders.Single(o => o.CustomerId == 3001 && o.Status == 3 && o.IsOms == false && !app.Store.Refunds.Any(r => r.OrderId == o.Id));
        var detail = await OpenFromListAsync("3", order.Id, OrderStatus.Completed);
        Assert.False(detail.Model.IsSettlementWaitTimeOver);
        // Opens the after-sale form, which works out the refundable amount asynchronously.
        await app.Ui(() => detail.ApplyForAfterMarketCommand.ExecuteAsync(null));
        var apply = Assert.IsType<AfterSaleApplyViewModel>(app.Current.BindingContext);
        // The maximum is only read once its calculation reports Complete.
        await app.Until(() => apply.Model.OnlyRefundCalculateState == RefundCalculateState.Complete, "refundable amount");
        // With nothing refunded yet, the whole order total can be refunded.
        Assert.Equal(order.TotalAmount, apply.Model.OnlyRefundMaxAmount);
        (apply.Model.OnlyRefundAmount, apply.Model.Remark) = (20m, "油桶漏了");
        // The submit asks for confirmation on the console, answered by this line.
        Console.SetIn(new StringReader("确认\n"));
        await app.Ui(() => apply.SubmitAfterSaleCommand.ExecuteAsync(null));
        // Submitting leads to the after-sale detail, which must show the remark and the 20 applied
        // for.
        await app.Until(() => app.Current.BindingContext is AfterSaleDetailViewModel d && d.Model.Remark == "油桶漏了" && d.Model.ApplyAmount == 20m, "after-sale detail");

        await app.Ui(() => app.Tab<MineViewModel>().AfterSaleAndRefundCommand.ExecuteAsync(null));
        var list = Assert.IsType<AfterSaleListPage>(app.Current);
        var sales = (AfterSaleListViewModel)list.BindingContext;
        // The list must hold an entry for the order and render its refund-detail link.
        await app.Until(() => sales.ItemsSource.Any(i => i.OrderId == order.Id)
                              && AppFixture.Html(list).Contains("退款详情"), "after-sale list");
        // The command takes the list entry of this order as its parameter.
        await app.Ui(() => sales.RefundDetailCommand.ExecuteAsync(sales.ItemsSource.Single(i => i.OrderId == order.Id)));
        var refund = Assert.IsType<RefundDetailViewModel>(app.Current.BindingContext);
        // The refund detail shows the 20 requested against the full total paid.
        await app.Until(() => refund.Model.RefundAmount == 20m && refund.Model.AlreadyPaidAmount == order.TotalAmount, "refund detail");
        // The refund refers back to the order by its bill number.
        Assert.Equal(order.BillNo, refund.Model.OrderNumber);
    }

    /// <summary>Ordered products are listed as frequently bought on the cart page; + on a one-unit row puts it into
    /// the cart, a several-unit row's button opens the buy pop-up.</summary>
    [Fact]
    public async Task A_frequently_bought_product_is_put_into_the_cart_from_the_cart_page()
    {
        // Places a flour order and then an oil order so both products count as frequently bought.
        await PlaceAsync();
        await app.Get<IOrderService>().SubmitOrderObservable(new SubmitOrderDto { AddressId = 4001, DeliveryType = "SongHuo", PayType = PayMethod.Online, Details = new() { new() { ShopProductId = 2002, ShopProductUnitId = 20021, Qty = 1 } } });
        var page = app.TabView<ShoppingCartPage>();
        var cart = (ShoppingCartViewModel)page.BindingContext;
        // The cart is emptied first so that both rows start at zero and the quantities asserted
        // below start from nothing.
        await app.Do(() => cart.ClearShoppingCartCommand.Execute(null));
        // Both the server's cart and the shared badge count must be zero before going on.
        await app.Until(() => app.Store.Cart.Count == 0 && CartCommonViewModel.Default.ProductCount == 0, "cart cleared");
        await app.Do(() => cart.SwitchTabCommand.Execute("freq"));
        // Both products must be listed with zero quantity in every unit.
        await app.Until(() => cart.FrequentlyBoughtModel.Items.Count(p => p.Id is 2002 or 2004 && p.Units.All(u => u.Quantity == 0)) == 2, "frequently bought");
        // The CollectionView is found by its ItemsSource being the frequently bought list.
        var list = page.GetVisualTreeDescendants().OfType<CollectionView>().Single(c => c.ItemsSource == cart.FrequentlyBoughtModel.Items);
        // Builds one row as the list would: the template selector picks the template for the item,
        // its content is created and bound to the item, then the single view of type T inside it
        // is returned.
        T Row<T>(long id)
        {
            var item = cart.FrequentlyBoughtModel.Items.Single(p => p.Id == id);
            var row = (View)((DataTemplateSelector)list.ItemTemplate).SelectTemplate(item, list).CreateContent();
            row.BindingContext = item;
            return row.GetVisualTreeDescendants().OfType<T>().Single();
        }
        // The button is found by the file of its icon image.
        ImageButton Button(View row, string icon) => row.GetVisualTreeDescendants().OfType<ImageButton>().Single(b => ((FileImageSource)b.Source).File == icon);

        // The flour has one unit, so its row is a single-item view.
        var flour = Row<ProductSingleItemView>(2004);
        Assert.Equal(("高筋面粉 2.5kg", 25.5m, "袋"), (flour.Name, flour.MinimumPrice, flour.Description));
        Assert.EndsWith("2004.jpg", flour.Image);
        // The + icon puts one bag into the cart: one line of quantity 1 in the store, a badge
        // count of 1 and a total of 25.5.
        await app.Do(() => Button(flour, "icon_cart_increase").SendClicked());
        await app.Until(() => app.Store.Cart.Any(l => l.ProductId == 2004 && l.Quantity == 1) && CartCommonViewModel.Default.ProductCount == 1 && cart.ShoppingCartModel.TotalAmount == 25.5m, "put into the cart");
        // The − icon at quantity 1 removes the cart line entirely.
        await app.Do(() => Button(flour, "icon_cart_decrease").SendClicked());
        await app.Until(() => !app.Store.Cart.Any(l => l.ProductId == 2004), "taken out again");

        // The oil has several units, so its row is a multi-item view whose add button opens the
        // buy pop-up instead.
        await app.Do(() => Button(Row<ProductMultiItemView>(2002), "icon_cart_add").SendClicked());
        await app.Until(() => MopupService.Instance.PopupStack.OfType<ProductBuyPage>().Any(p => ((ProductBuyViewModel)p.BindingContext).Model.Name == "金龙鱼花生油 5L"), "buy pop-up");
        // Closes the pop-up so it does not remain on the popup stack.
        await app.Ui(() => MopupService.Instance.PopAsync());
    }
}
