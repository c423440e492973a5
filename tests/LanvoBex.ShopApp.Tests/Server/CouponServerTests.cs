/*
 * Receives one coupon up to its per-user limit and checks what the received-coupon queries list
 * and count.
 */
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp.Tests.Server;

public class CouponServerTests
{
    [Fact]
    public async Task A_received_coupon_is_listed_and_its_per_user_limit_holds()
    {
        using var f = new ShopServerFixture();
        await f.LoginAsync();
        var promotion = f.Get<IPromotionService>();

        Assert.Equal(1, await promotion.ReceiveCouponAsync(5001));
        // The returned number falls from 1 to 0 over two successful receipts; the third call is
        // refused with the limit message.
        Assert.Equal(0, await promotion.ReceiveCouponAsync(5001));
        var error = await Assert.ThrowsAnyAsync<Exception>(() => promotion.ReceiveCouponAsync(5001));
        Assert.Equal("已达到领取上限", error.Message);

        var received = await promotion.GetReceivedCouponAsync(
            new ReceivedCouponQueryDto { Types = new() { CouponType.Shopping }, Statuses = new() { ReceivedCouponStatus.Unused } }, QueryPaginate.New());
        Assert.Equal(new[] { 5001L, 5001L }, received.Select(c => c.CouponId));
        Assert.Equal(2, await promotion.GetReceivedCouponCountAsync(new ReceivedCouponQueryDto()));
        // Filtering by Register type finds nothing, since both receipts are shopping coupons.
        Assert.Empty(await promotion.GetReceivedCouponAsync(new ReceivedCouponQueryDto { Types = new() { CouponType.Register } }, QueryPaginate.New()));
    }
}
