/*
 * Tests coupon flows that depend on state outside the page: per-user popup records kept in the
 * app's local data, coupon records added directly to the server store, and a product detail view
 * model taken from a messenger message. The home popups are raised by sending the shelf state
 * message with the shelf's popups. Each round signs in again, so only the stored per-day records
 * change between rounds. The first test removes what it adds in a finally block.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Repository;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.ViewModels.Sales;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Sales;
using LanvoBex.ShopServer;
using Mopups.Services;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>Coupon jobs: the home pop-ups, used and expired coupons, and the product page's coupons.</summary>
[Collection(JobsCollection.Name)]
public class CouponListJobTests(AppFixture app)
{

    /// <summary>The shelf's pop-ups show once a day each: the coupon held, whose tap lists its products, then the
    /// coupons to receive, one received from it.</summary>
    [Fact]
    public async Task The_home_coupon_popup_shows_once_a_day_and_leads_to_the_coupon_products()
    {
        await app.SignInAsync();
        // Held for this test only: the coupon centre's test receives this coupon itself.
        var held = new ReceivedCouponRecord { Id = app.Store.NextId(), CustomerId = 3001, CouponId = 5003, ReceiveTime = DateTime.Now, EffectiveEndTime = DateTime.Now.AddDays(9) };
        app.Store.ReceivedCoupons.Add(held);
        try
        {
            // The popups are fetched once, and the same list is sent in all three rounds.
            var popups = (await app.Get<LanvoBex.ShopApp.Services.IShelfService>().GetShelfSkeletonAsync()).Popups;
            StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("Normal", popups: popups));
            await app.Until(() => MopupService.Instance.PopupStack.OfType<CouponPopup>().Any(), "coupon pop-up");
            var popup = (CouponPopupViewModel)MopupService.Instance.PopupStack.OfType<CouponPopup>().Single().BindingContext;

            // Tapping the held coupon opens its product page. The page must list a product the
            // coupon covers and leave out one it does not cover.
            await app.Ui(() => ((IAsyncRelayCommand)popup.Items[0].Command).ExecuteAsync(null));
            await app.Until(() => app.Current is CouponProductPage page && AppFixture.Html(page).Contains("金龙鱼花生油"), "coupon products");
            Assert.DoesNotContain("五常大米", AppFixture.Html(app.Current));
            // The local record for this user must count one showing today.
            var record = await app.Get<ILocalDataService>().GetAsync<CouponPopupRecordEntity>(r => r.UserId == 1001);
            Assert.Equal(1, record.TimesOfDate);

            // Signed in again the same day: that pop-up has had its one showing a day, so the one offering coupons comes.
            PreferenceService.Logout();
            await app.SignInAsync();
            StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("Normal", popups: popups));
            await app.Until(() => MopupService.Instance.PopupStack.OfType<CouponPopup>().Any(), "pop-up of coupons to receive");
            var offer = MopupService.Instance.PopupStack.OfType<CouponPopup>().Single();
            // Empties the console so that the message read comes from this receipt.
            app.TakeConsole();
            await app.Run(((CouponPopupViewModel)offer.BindingContext).Items.Single(c => c.Id == 5004).Command);
            // Gathered across polls because each TakeConsole empties what it returned.
            var said = "";
            await app.Until(() => (said += app.TakeConsole()).Contains("领取成功，还可以领2次"), "received, two more to receive");
            await app.Do(() => offer.GetVisualTreeDescendants().OfType<ImageButton>().Single().SendClicked());
            CouponPopupRecordEntity shown = null;
            // The record of type normal is polled for up to 100 tries 25 ms apart, about 2.5 s in
            // all, since it may be saved after the close.
            for (var i = 0; i < 100 && shown == null; i++, await Task.Delay(25))
                shown = await app.Get<ILocalDataService>().GetAsync<CouponPopupRecordEntity>(r => r.UserId == 1001 && r.Type == "normal");
            Assert.Equal(1, shown?.TimesOfDate);

            // Signed in a third time: both pop-ups have had their showing today, so none shows.
            PreferenceService.Logout();
            await app.SignInAsync();
            StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("Normal", popups: popups));
            // A fixed wait: nothing is expected to appear, so there is no condition to poll.
            await Task.Delay(1500);
            Assert.Empty(MopupService.Instance.PopupStack.OfType<CouponPopup>());
        }
        finally
        {
            // Removes the held coupon and every receipt of coupon 5004, so later tests see those
            // coupons as they were before.
            app.Store.ReceivedCoupons.RemoveAll(r => r == held || r.CouponId == 5004);
        }
    }

    /// <summary>Used and expired coupons, reached from the foot of my coupons, are counted and listed on their own tabs.</summary>
    [Fact]
    public async Task Used_and_expired_coupons_are_listed_on_their_tabs()
    {
        await app.SignInAsync();
        // Adds one used coupon and one expired coupon for the signed-in customer.
        app.Store.ReceivedCoupons.Add(new ReceivedCouponRecord { Id = app.Store.NextId(), CustomerId = 3001, CouponId = 5002, ReceiveTime = DateTime.Now.AddDays(-3), EffectiveEndTime = DateTime.Now.AddDays(4), UseTime = DateTime.Now.AddDays(-1) });
        app.Store.ReceivedCoupons.Add(new ReceivedCouponRecord { Id = app.Store.NextId(), CustomerId = 3001, CouponId = 5001, ReceiveTime = DateTime.Now.AddDays(-31), EffectiveEndTime = DateTime.Now.AddDays(-1) });
        var used = app.Store.ReceivedCoupons.Count(r => r.CustomerId == 3001 && r.UseTime != null);
        // Expired means unused and past its end time. A used coupon counts only as used, even
        // after its end time.
        var expired = app.Store.ReceivedCoupons.Count(r => r.CustomerId == 3001 && r.UseTime == null && r.EffectiveEndTime <= DateTime.Now);
        await app.Ui(() => ((IAsyncRelayCommand)PromotionCommonViewModel.Default.GotoCommand).ExecuteAsync("coupon/my"));
        await app.Until(() => AppFixture.Html(app.Current).Contains("查看优惠券使用记录"), "my coupons, all shown");
        // Index 0 is the first element with an onclick handler in the rendered tree, the link to
        // the usage records.
        await AppFixture.Click(app.Current, "button", 0);
        await app.Until(() => app.Current is CouponInvalidListPage, "查看优惠券使用记录");
        var page = (CouponInvalidListPage)app.Current;
        await app.Until(() => page.Viewmodel.UsedCount == used && page.Viewmodel.ExpiredCount == expired, "counts");
        await app.Until(() => AppFixture.Html(page).Contains("新人券 5 元") && AppFixture.Html(page).Contains("已使用"), "used tab");

        // Tab "1" is the expired tab.
        await app.Ui(() => { page.Viewmodel.ChangeTabCommand.Execute("1"); return Task.CompletedTask; });
        await app.Until(() => AppFixture.Html(page).Contains("满100减10") && AppFixture.Html(page).Contains("已过期"), "expired tab");
        // The used label must be gone once the expired tab is shown.
        Assert.DoesNotContain("已使用", AppFixture.Html(page));
    }

    /// <summary>The product page's coupons are the ones that apply to the product, and one is received.</summary>
    [Fact]
    public async Task The_product_page_offers_its_coupons_and_receives_one()
    {
        await app.SignInAsync();
        ProductDetailViewModel detail = null;
        // The messenger keys registrations by recipient, so a plain object serves as the key for
        // unregistering afterwards.
        var bridge = new object();
        // The detail page sends its view model in this message. The handler keeps it so the test
        // can drive that view model.
        StrongReferenceMessenger.Default.Register<ProductDetailBridgeMessage>(bridge, (_, m) => detail = m.ViewModel);
        await app.Ui(() => RouterHelper.GotoAsync<ProductDetailPage>(null, true, new() { [ProductDetailPage.ParamProductId] = 2001L }));
        await app.Until(() => detail?.Model.ProductId == 2001, "product detail");
        // Unregistering once the view model is captured keeps the handler from outliving the test.
        StrongReferenceMessenger.Default.Unregister<ProductDetailBridgeMessage>(bridge);

        await app.Ui(() => detail.OpenPickUpCouponsPage());
        var pick = (PickUpCouponsViewModel)MopupService.Instance.PopupStack.OfType<PickUpCouponPopup>().Single().BindingContext;
        await app.Until(() => pick.ItemsSource.Any(c => c.Id == 5001), "coupons of the product");
        // Coupon 5003 must not be offered for this product.
        Assert.DoesNotContain(pick.ItemsSource, c => c.Id == 5003);
        var received = app.Store.ReceivedCoupons.Count(r => r.CouponId == 5001);
        var coupon = pick.ItemsSource.Single(c => c.Id == 5001);
        await app.Ui(() => { pick.PickUpCouponCommand.Execute(coupon); return Task.CompletedTask; });
        // IsPickingUp turning false marks the end of the receive call.
        await app.Until(() => !coupon.IsPickingUp, "received");
        Assert.Equal(received + 1, app.Store.ReceivedCoupons.Count(r => r.CouponId == 5001));
        // Pops the coupon popup so the next test starts with an empty popup stack.
        await app.Ui(() => MopupService.Instance.PopAsync());
    }
}
