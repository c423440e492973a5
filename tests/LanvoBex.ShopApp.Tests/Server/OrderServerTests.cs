/*
 * Puts an order through the fixture's services (submit, cancel, pay and refund) and checks stock,
 * cart, status and amounts at each step. SubmitAsync logs in, fills the cart with three products,
 * settles and submits only two of them, and returns the still-open fixture with the submit result
 * and the settled total. The caller owns that fixture and disposes it, which each test does with a
 * using declaration. Payment counts only once the store reports it, after which refund-only
 * applications are checked against the refundable amount.
 */
using System.Reactive.Linq;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp.Tests.Server;

public class OrderServerTests
{
    private static async Task<(ShopServerFixture, SubmitOrderResultDto, decimal Total)> SubmitAsync()
    {
        var f = new ShopServerFixture();
        await f.LoginAsync();
        var cart = f.Get<IShoppingCartService>();
        var orders = f.Get<IOrderService>();
        await cart.UpdateShoppingCartAsync(2004, 20041, 2, Guid.NewGuid());
        await cart.UpdateShoppingCartAsync(2002, 20021, 1, Guid.NewGuid());
        // The water line is put in the cart but not settled, so the tests can see that submitting
        // leaves it behind.
        await cart.UpdateShoppingCartAsync(2003, 20031, 5, Guid.NewGuid());
        var details = new List<SettleProductDetailParam>
        {
            new() { ShopProductId = 2004, ShopProductUnitId = 20041, Qty = 2 },
            new() { ShopProductId = 2002, ShopProductUnitId = 20021, Qty = 1 },
        };

        // These Observable calls are awaited directly; with System.Reactive.Linq imported,
        // awaiting an observable gives its last value.
        var settlement = await orders.OrderSettlementObservable(new OrderSettlementParam { Details = details, DeliveryType = "SongHuo" });
        // 51 for the two bags of flour plus 119 for product 2002, with no freight; the default
        // address 4001 is used and a gift of 2006 is added.
        Assert.Equal(51m + 119m, settlement.SubTotalAmount);
        Assert.Equal(0m, settlement.Freight);
        Assert.Equal(4001, settlement.Address.Id);
        Assert.Contains(settlement.Details, d => d.IsGift && d.ShopProductId == 2006);

        var result = await orders.SubmitOrderObservable(new SubmitOrderDto
        {
            AddressId = settlement.Address.Id, DeliveryType = "SongHuo", PayType = PayMethod.Online,
            Details = details.Select(d => new SubmitProductDetailDto { ShopProductId = d.ShopProductId, ShopProductUnitId = d.ShopProductUnitId, Qty = d.Qty }).ToList(),
        });
        return (f, result, settlement.TotalAmount);
    }

    [Fact]
    public async Task Submitting_empties_the_bought_cart_lines_and_cancelling_gives_the_stock_back()
    {
        var (f, result, total) = await SubmitAsync();
        using var _ = f;
        var orders = f.Get<IOrderService>();

        Assert.Equal(2003, (await f.Get<IShoppingCartService>().GetShoppingCartItemsAsync()).Single().ShopProductId);
        // Stock of 2004 drops by the 2 bought, from 80 to 78, and cancelling restores 80.
        Assert.Equal(78, f.Store.Product(2004).Stock);
        var detail = await orders.GetOrderDetailObservable(result.SedoId);
        Assert.Equal(OrderStatus.PendingPayment, detail.ShopOrderStatus);
        Assert.Equal(total, detail.TotalAmount);
        Assert.Single(await orders.OrderSearchAsync(new OrderSearchParam { ShopOrderStatus = 0, PageNum = 1, PageSize = 10 }));

        Assert.True(await orders.CancelOrderObservable(result.SedoId));
        Assert.Equal(80, f.Store.Product(2004).Stock);
        // A cancelled order cannot be cancelled again, and the submit that follows, with no
        // delivery type, is refused too.
        await Assert.ThrowsAnyAsync<Exception>(async () => await orders.CancelOrderObservable(result.SedoId));
        await Assert.ThrowsAnyAsync<Exception>(async () => await orders.SubmitOrderObservable(new SubmitOrderDto
        {
            AddressId = 4001, PayType = PayMethod.Online, Details = new() { new() { ShopProductId = 2003, ShopProductUnitId = 20031, Qty = 1 } },
        }));
    }

    [Fact]
    public async Task An_order_is_paid_only_when_the_payment_reports_it_and_then_takes_a_refund()
    {
        var (f, result, total) = await SubmitAsync();
        using var _ = f;
        var orders = f.Get<IOrderService>();

        var prePay = await orders.PayObservable(new OrderPrePayDto { SedoId = result.SedoId, PartPayId = result.PartPayId, PartPayAmount = total, PaymentType = OnlinePaymentType.WechatPay });
        // The client-side callback alone leaves the payment Paying, and a refund before payment is
        // refused.
        await orders.PayCallbackObservable(new OrderPayClientNotifyDto { TradeNo = prePay.MerOrderId });
        Assert.Equal(OrderPayStatus.Paying, await orders.CheckOrderPayStatusAsync(result.SedoId, result.PartPayId));
        await Assert.ThrowsAnyAsync<Exception>(async () => await orders.SubmitAfterSaleObservable(new SubmitAfterSaleDto { Id = result.SedoId, AfterSalesType = AfterSaleType.OnlyRefund }));

        // Only the store's payment report marks the part paid, making PayedAmount the full total.
        f.Store.Payments.ReportPaid(prePay.MerOrderId);
        Assert.Equal(OrderPayStatus.Yes, await orders.CheckOrderPayStatusAsync(result.SedoId, result.PartPayId));
        Assert.Equal(total, (await orders.GetOrderDetailObservable(result.SedoId)).PayedAmount);

        var may = await orders.QueryRefundAmountObservable(new QueryRefundAmountDto { Id = result.SedoId, AfterSalesType = AfterSaleType.OnlyRefund });
        Assert.Equal(total, may.MayRefundAmount);
        // One more than the refundable total is refused; exactly the total is accepted, and after
        // that no further application is taken.
        await Assert.ThrowsAnyAsync<Exception>(async () => await orders.SubmitAfterSaleObservable(new SubmitAfterSaleDto { Id = result.SedoId, AfterSalesType = AfterSaleType.OnlyRefund, ApplyRefundAmount = total + 1 }));
        Assert.True(await orders.SubmitAfterSaleObservable(new SubmitAfterSaleDto { Id = result.SedoId, AfterSalesType = AfterSaleType.OnlyRefund, ApplyRefundAmount = total, AfterSalesRemark = "不要了" }) > 0);

        var afterSale = await orders.GetAfterSaleObservable(result.SedoId);
        Assert.True(afterSale.IsApplyAfterSales);
        Assert.Equal(total, afterSale.ApplyRefundAmount);
        await Assert.ThrowsAnyAsync<Exception>(async () => await orders.SubmitAfterSaleObservable(new SubmitAfterSaleDto { Id = result.SedoId, AfterSalesType = AfterSaleType.OnlyRefund, ApplyRefundAmount = 1 }));
    }
}
