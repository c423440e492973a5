/*
 * Maps an OrderDetailDto onto an OrderDetailModel that already holds a product, through the
 * AutoMapper setup the app registers, and checks renamed fields and flags derived from status and
 * pay type.
 */
using AutoMapper;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Models.Orders;
using Microsoft.Extensions.DependencyInjection;

namespace LanvoBex.ShopApp.Tests.Models;

/// <summary>
/// The order detail page maps the server's detail onto the model it already filled with products.
/// </summary>
public class MappingTests
{
    [Fact]
    public void Order_detail_keeps_its_products_and_asks_for_the_balance_of_a_delivered_offline_order()
    {
        var mapper = new ServiceCollection().AddObjectMapping().BuildServiceProvider().GetRequiredService<IMapper>();
        var model = new OrderDetailModel();
        model.Products.Add(new OrderDetailProductModel { Id = 1, Units = new() });

        // Mapping into an existing model leaves its Products list in place; the model's
        // TotalAmount takes the original 120 and ActualTotalAmount the 100 charged.
        mapper.Map(new OrderDetailDto
        {
            BillNo = "SO1", ShopOrderStatus = OrderStatus.Delivered, PayType = PayMethod.Offline,
            TotalOriginalAmount = 120m, TotalAmount = 100m, PayedAmount = 60m, WaitingPayAmount = 40m,
            OnlinePayAmount = 50m, OfflinePayAmount = 10m
        }, model);

        Assert.Single(model.Products);
        Assert.Equal(("SO1", 120m, 100m, 60m, 40m), (model.OrderNumber, model.TotalAmount, model.ActualTotalAmount, model.PaidAmount, model.AmountDue));
        Assert.True(model.IsNeedPayFinal);
        // A delivered order paid offline asks for the final payment and does not allow confirming
        // receipt here.
        Assert.False(model.IsAllowConfirmReceiving);
        Assert.Equal("线上支付：50，线下支付10", model.PaidAmountDesc);
    }
}
