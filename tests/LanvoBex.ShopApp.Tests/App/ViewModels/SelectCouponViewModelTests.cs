using CommunityToolkit.Mvvm.Input;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.ViewModels.Orders;

namespace LanvoBex.ShopApp.Tests.App.ViewModels;

/// <summary>
/// Checkout coupon choice (job: submit an order with coupons): which coupons may be combined, and
/// what the order screen gets back on confirm.
/// </summary>
public class SelectCouponViewModelTests
{
    private static OrderCouponModel Coupon(long id, long couponId, CouponType type, bool typeRepeat, bool selfRepeat = false) => new()
    {
        Id = id,
        CouponId = couponId,
        Type = type,
        ReduceAmount = 5,
        IsAllowSampleTypeRepeat = typeRepeat,
        IsAllowSelfRepeat = selfRepeat
    };

    private static SelectCouponItem Item(SelectCouponViewModel vm, long id) => vm.Coupons.SelectMany(g => g).Single(i => i.Model.Id == id);

    [Theory]
    // Same type, both combinable: both stay.
    [InlineData(true, true, false, false, true)]
    // Same type, the new one not combinable: the old one is replaced.
    [InlineData(true, false, false, false, false)]
    // Same type, the old one not combinable: it is replaced too.
    [InlineData(false, true, false, false, false)]
    // Copies of one coupon that may not be used twice: replaced, though the type allows combining.
    [InlineData(true, true, true, false, false)]
    // Copies that may be used together: both stay.
    [InlineData(true, true, true, true, true)]
    public async Task Selecting_a_coupon_keeps_only_combinable_ones_and_confirm_returns_them(bool oldTypeRepeat, bool newTypeRepeat, bool sameCoupon, bool selfRepeat, bool oldStays)
    {
        var old = Coupon(1, 100, CouponType.Normal, oldTypeRepeat, selfRepeat);
        var @new = Coupon(2, sameCoupon ? 100 : 200, CouponType.Normal, newTypeRepeat, selfRepeat);
        var other = Coupon(3, 300, CouponType.NewCoupon, false);
        List<OrderCouponModel>? result = null;
        var vm = new SelectCouponViewModel { SelectCallback = list => result = list };

        vm.InitFromList(new List<OrderCouponModel> { old, @new, other }, new List<long> { 1, 3 });
        vm.SelectCouponCommand.Execute(Item(vm, 2));
        await ((IAsyncRelayCommand)vm.ConfirmCommand).ExecuteAsync(null);

        Assert.True(Item(vm, 3).IsSelected);
        Assert.Equal(oldStays, Item(vm, 1).IsSelected);
        var expected = oldStays ? new long[] { 1, 2, 3 } : new long[] { 2, 3 };
        Assert.Equal(expected, result!.Select(c => c.Id).OrderBy(i => i));
    }

    [Fact]
    public void Selecting_a_selected_coupon_unselects_it()
    {
        var vm = new SelectCouponViewModel();
        vm.InitFromList(new List<OrderCouponModel> { Coupon(1, 100, CouponType.Normal, true) }, new List<long> { 1 });

        vm.SelectCouponCommand.Execute(Item(vm, 1));

        Assert.False(Item(vm, 1).IsSelected);
    }
}
