/*
 * Drives the app's shop service against a running test server: after logging in it adds an
 * address, reads the list and the detail back, makes the new address the default, and expects a
 * create with RegionId 999 to throw. Awaiting each observable, which System.Reactive.Linq allows,
 * yields its last value.
 */
using System.Reactive.Linq;
using LanvoBex.ShopApp.Data.Request.Shops;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp.Tests.Server;

public class ShopAddressServerTests
{
    [Fact]
    public async Task An_added_address_can_be_edited_and_made_the_default()
    {
        using var f = new ShopServerFixture();
        await f.LoginAsync();
        var shop = f.Get<IShopService>();

        await shop.CreateAddressObservable(new CreateAddressParam { RegionId = 440104, Address = "中山五路 1 号", Contactor = "陈二", TelePhone = "13800000011" });
        var list = await shop.QueryAddressListObservable();
        // The list must hold exactly the existing address 4001 and then the new one; the new id is
        // read back from the list because the server assigns it.
        Assert.Equal(new[] { 4001L, list[1].Id }, list.Select(a => a.Id));
        Assert.False(list[1].IsDefault);
        Assert.Equal("广东省广州市越秀区中山五路 1 号", list[1].FullAddress);

        await shop.UpdateAddressObservable(new UpdateAddressParam { Id = list[1].Id, RegionId = 440305, Address = "科技园 9 号", Contactor = "陈二", TelePhone = "13800000011", IsDefault = true });
        var detail = await shop.QueryAddressDetailObservable(list[1].Id);
        Assert.Equal("科技园 9 号", detail.Address);
        Assert.True(detail.IsDefault);
        // Making the new address the default must clear the flag on address 4001.
        Assert.False((await shop.QueryAddressListObservable()).Single(a => a.Id == 4001).IsDefault);

        await Assert.ThrowsAnyAsync<Exception>(async () => await shop.CreateAddressObservable(new CreateAddressParam { RegionId = 999, Address = "x", Contactor = "y", TelePhone = "13800000011" }));
    }
}
