/*
 * Checks checkout and after-sale model behaviour with the mapper the app registers: settlement
 * data filling an OrderModel, a flash-sale line split into price sections, return quantities
 * bounded by what arrived, and refund-only states. Settlement builds one fixed server reply whose
 * pay method and address id the tests vary. The models raise events for user edits, and the tests
 * count those events to show which changes call for a new settlement.
 */
using AutoMapper;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using LanvoBex.ShopApp.Data.Shops;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.Models.Shop.Info;
using Microsoft.Extensions.DependencyInjection;

namespace LanvoBex.ShopApp.Tests.Models;

/// <summary>
/// Checkout and after-sale rules, with the object mapping the app registers (AddObjectMapping).
/// </summary>
public class OrderModelTests
{
    /// <summary>
    /// Shared by all tests; each maps into new model instances.
    /// </summary>
    private static readonly IMapper Mapper = new ServiceCollection().AddObjectMapping().BuildServiceProvider().GetRequiredService<IMapper>();

    private static OrderSettlementDto Settlement(PayMethod defaultPay, long addressId) => new()
    {
        Address = new ShopAddressDto { Id = addressId, Contactor = "张三", Telephone = "13800138000", Address = "路1号" },
        DefaultPayType = defaultPay,
        Freight = 8m,
        CouponAmount = 5m,
        FirstPartPayableAmount = 95m,
        LastPartAmount = 0m,
        IsOpenOnlinePay = true
    };

    [Fact]
    public void Settlement_fills_the_order_but_keeps_the_users_choices_and_resettles_only_on_user_changes()
    {
        var model = new OrderModel();
        var recalculations = 0;
        model.RecalculationHandler += (_, _) => recalculations++;

        // Run follows each Map before the values are read; neither raises RecalculationHandler.
        Mapper.Map(Settlement(PayMethod.Online, 1), model);
        model.Run();

        Assert.Equal(PayMethod.Online, model.PayMethod);
        Assert.Equal(1, model.CurrentAddress.Id);
        Assert.Equal("张三", model.CurrentAddress.Linkman);
        Assert.Equal((8m, 5m, 95m, true), (model.ShippingCost, model.Coupon, model.ResolveActualAmount, model.IsOnlinePaymentOpen));
        Assert.Equal(0, recalculations);

        // Two edits, pay method and address, bring the count to one in total.
        model.PayMethod = PayMethod.Offline;
        model.DeliveryAddress = new ShopDeliveryModel { Id = 7 };
        Assert.Equal(1, recalculations);

        // A second server reply with Online and address 1 does not overwrite the user's Offline
        // and address 7, and raises no recalculation.
        Mapper.Map(Settlement(PayMethod.Online, 1), model);
        model.Run();
        Assert.Equal((PayMethod.Offline, 7L), (model.PayMethod, model.CurrentAddress.Id));
        Assert.Equal(1, recalculations);

        model.SelectedCoupons = new List<OrderCouponModel> { new() { Id = 3 } };
        Assert.Equal(2, recalculations);
    }

    [Fact]
    public void A_settlement_line_shows_price_sections_and_is_submitted_whole()
    {
        var line = new ProductDetailDto
        {
            ShopProductId = 11, ShopProductUnitId = 12, ProdId = 13, Qty = 5m, Price = 9m, OriginalPrice = 10m, Amount = 43m,
            IsMiaosha = true, MiaoshaQty = 2m, MiaoshaPrice = 6.5m, MiaoshaLimitCount = 2m, ItemType = "1"
        };

        var unit = Mapper.Map<OrderProductUnitModel>(line);
        // With 5 bought, 2 go at the flash price, 2 × 6.5 = 13, and the other 3 at the original 10
        // rather than the 9 price, 3 × 10 = 30; 13 + 30 is the line's 43.
        unit.Split();

        Assert.True(unit.IsPurchaseLimit);
        Assert.Equal(new[] { (6.5m, 2m, 13m, false), (10m, 3m, 30m, true) },
            unit.Details.Select(d => (d.Price, d.Quantity, d.TotalAmount, d.IsLast)));

        // Submitting maps back the whole line, not its sections.
        var submitted = Mapper.Map<SubmitProductDetailDto>(unit);
        Assert.Equal((11L, 12L, 5m, 9m, 43m, true, "1"),
            (submitted.ShopProductId, submitted.ShopProductUnitId, submitted.Qty, submitted.Price, submitted.Amount, submitted.IsMiaosha, submitted.ItemType));
    }

    [Fact]
    public void Return_quantity_stays_within_the_received_quantity_and_reports_changes()
    {
        // The bound comes from RealQty 2, not Qty 3.
        var spec = Mapper.Map<SpecDetailModel>(new ProductDetailDto { SedoDetailId = 4, RealQty = 2m, Qty = 3m });
        var changes = 0;
        spec.ReturnQuantityChanged += (_, _) => changes++;

        spec.AddReturnQuantity();
        spec.AddReturnQuantity();
        spec.AddReturnQuantity();
        // The third add hits the bound and raises no event, so only two changes count; the
        // reductions likewise stop at 0 after two more.
        Assert.Equal((2, 2), (spec.ReturnQuantity, changes));

        spec.ReduceReturnQuantity();
        spec.ReduceReturnQuantity();
        spec.ReduceReturnQuantity();
        Assert.Equal((0, 4), (spec.ReturnQuantity, changes));
    }

    [Theory]
    [InlineData(0, RefundCalculateState.Reject)]
    [InlineData(12.5, RefundCalculateState.Complete)]
    public void Refund_only_is_rejected_when_nothing_can_be_refunded(double maxAmount, RefundCalculateState expected)
    {
        var model = new AfterSaleApplyModel();
        model.OnlyRefundCalculating();
        // InlineData cannot hold decimals, so the amount arrives as a double and is cast.
        model.OnlyRefundMaxAmount = (decimal)maxAmount;

        model.OnlyRefundCalculateComplete();

        Assert.Equal(expected, model.OnlyRefundCalculateState);
    }

    [Fact]
    public void Refund_only_above_the_online_paid_part_needs_offline_approval()
    {
        var model = new AfterSaleApplyModel { OnlineRefundAmount = 30m, OnlyRefundAmount = 30m };
        Assert.False(model.IsOnlyRefundNeedOfflineApprove);

        model.OnlyRefundAmount = 30.01m;
        // Approval is needed only when the refund exceeds the online part; at 30 against 30 it is
        // not.
        Assert.True(model.IsOnlyRefundNeedOfflineApprove);
    }
}
