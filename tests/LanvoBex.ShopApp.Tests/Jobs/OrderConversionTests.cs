/*
 * Checks how an order model filled from a settlement turns into the order it submits. The app's
 * mapper copies the settlement's address, pay type and amounts onto the model, product details are
 * converted into order lines, and the model is converted twice: once as mapped, and again after
 * the delivery type and pay method change.
 */
using AutoMapper;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Shops;
using LanvoBex.ShopApp.Models.Extension;
using LanvoBex.ShopApp.Models.Orders;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>What the order screen submits, built from the settlement with the app's own mapper and preferences.</summary>
[Collection(JobsCollection.Name)]
public class OrderConversionTests(AppFixture app)
{
    [Fact]
    public async Task The_order_submits_its_shop_address_payment_parts_coupons_and_whole_lines()
    {
        // Signing in comes first because the expected customer id, 3001, is not in the settlement
        // and has to come from the signed-in state.
        await app.SignInAsync();
        var model = new OrderModel();
        app.Get<IMapper>().Map(new OrderSettlementDto
        {
            Address = new ShopAddressDto { Id = 4001, Contactor = "陈老板", Telephone = "13800000001", Address = "天河路 100 号" },
            DefaultPayType = PayMethod.Online, Freight = 8m, CouponAmount = 5m, FirstPartPayableAmount = 95m, LastPartAmount = 20m,
        }, model);
        model.AddProducts(new List<ProductDetailDto>
        {
            new() { ShopProductId = 2002, ShopProductUnitId = 20021, ProdId = 8002, Qty = 5m, Price = 119m, OriginalPrice = 129m, Amount = 595m, IsSpecial = true, SpecialQty = 5m },
        }.ConvertToOrderProduct());
        model.Run();
        model.SelectedCoupons = new() { new() { Id = 31 } };

        var order = model.ConvertToSubmitOrder();
        // Freight 8, first part 95 and last part 20 pass through unchanged from the settlement,
        // and the pay type stays Online.
        Assert.Equal((3001L, 4001L, "陈老板", 8m, 95m, 20m, PayMethod.Online), (order.CustId, order.AddressId, order.Contactor, order.Freight, order.FirstPartPayableAmount, order.LastPartPayableAmount, order.PayType));
        Assert.Equal(new long[] { 31 }, order.ShopCustomerCouponIds);
        var line = Assert.Single(order.Details);
        Assert.Equal((2002L, 20021L, 5m, 119m, 595m, true), (line.ShopProductId, line.ShopProductUnitId, line.Qty, line.Price, line.Amount, line.IsSpecial));

        // With delivery type ZhiQu and pay method WeChatPublicOffline, freight and the first part
        // payable both drop to 0 while the last part keeps its 20.
        model.DeliverType = DeliverType.ZhiQu;
        model.PayMethod = PayMethod.WeChatPublicOffline;
        order = model.ConvertToSubmitOrder();
        Assert.Equal((0m, 0m, 20m), (order.Freight, order.FirstPartPayableAmount, order.LastPartPayableAmount));
    }
}
