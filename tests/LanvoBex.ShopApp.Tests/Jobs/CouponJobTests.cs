/*
 * Receives a coupon in the coupon centre through its view model. It then checks the grant in the
 * server store, the coupon badge count and the my-coupons page rendered by the Blazor view.
 */
using CommunityToolkit.Mvvm.Input;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.Views;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>Jobs: receive coupons in the coupon centre, and see my coupons.</summary>
[Collection(JobsCollection.Name)]
public class CouponJobTests(AppFixture app)
{
    [Fact]
    public async Task A_coupon_received_in_the_centre_is_granted_once_and_listed_among_my_coupons()
    {
        await app.SignInAsync();
        await app.Ui(() => ((IAsyncRelayCommand)app.Tab<MineViewModel>().GotoCouponCommand).ExecuteAsync(null));
        var centre = Assert.IsType<CouponReceiveViewModel>(Assert.IsType<CouponReceivePage>(app.Current).BindingContext);
        await app.Until(() => centre.Items.Any(c => c.Id == 5003), "coupon centre list");
        var oil = centre.Items.Single(c => c.Id == 5003);
        // Counted beforehand because earlier tests may already have given the coupon to this
        // customer.
        var received = app.Store.ReceivedCoupons.Count(r => r.CouponId == 5003);
        await Task.Delay(1000); // the sign-in's own reload of the coupon badge is over
        // A refresh after the wait sets the badge baseline.
        await app.Run(PromotionCommonViewModel.Default.RefreshCommand);
        var badge = PromotionCommonViewModel.Default.CouponCount;

        await app.Ui(() => ((IAsyncRelayCommand)oil.Command).ExecuteAsync(null));
        // A second run of the command must grant nothing more: the store gains one record and the
        // badge rises by one.
        await app.Ui(() => ((IAsyncRelayCommand)oil.Command).ExecuteAsync(null));
        Assert.True(oil.Granted);
        Assert.Equal(received + 1, app.Store.ReceivedCoupons.Count(r => r.CouponId == 5003));
        await app.Until(() => PromotionCommonViewModel.Default.CouponCount == badge + 1, "coupon badge");

        await app.Ui(() => ((IAsyncRelayCommand)PromotionCommonViewModel.Default.GotoCommand).ExecuteAsync("coupon/my"));
        var mine = Assert.IsType<CouponNormalListPage>(app.Current);
        await app.Until(() => AppFixture.Html(mine).Contains("花生油立减 20") && AppFixture.Html(mine).Contains("去领券中心领券"), "my coupons");
        // ^1 picks the last element with an onclick handler, which must lead back to the coupon
        // centre.
        await AppFixture.Click(mine, "button", ^1);
        await app.Until(() => app.Current is CouponReceivePage, "去领券中心领券");
    }
}
