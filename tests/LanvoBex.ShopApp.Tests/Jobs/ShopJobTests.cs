/*
 * Drives shop and profile jobs from the Mine tab through their pages. In the first, a delivery
 * address is checked field by field, given a region through the region picker popup, then added
 * and edited. In the second, the shop info is refused without a photo, saved with one and a picked
 * region, and reopened to save again. Toolbar and TapRows serve both jobs, and each result is
 * checked against the fixture's store.
 */
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Shared.Components;
using LanvoBex.ShopApp.Models.Shop.Cp;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.ViewModels.Shop;
using LanvoBex.ShopApp.ViewModels.Shop.DeliveryAddress;
using LanvoBex.ShopApp.Views.Base;
using LanvoBex.ShopApp.Views.Shop;
using LanvoBex.ShopApp.Views.Shop.DeliveryAddress;
using Mopups.Services;

namespace LanvoBex.ShopApp.Tests.Jobs;

/// <summary>Shop and profile jobs from the Mine tab.</summary>
[Collection(JobsCollection.Name)]
public class ShopJobTests(AppFixture app)
{
    /// <summary>Taps the button on the right of the page's toolbar (保存, 添加地址).</summary>
    Task Toolbar() => app.Do(() => ((Button)((ToolbarPage)app.Current).PositiveView).SendClicked());

    /// <summary>Taps the region picker's rows, as its list builds them, one level after another.</summary>
    async Task TapRows(RegionPickPage picker, params string[] names)
    {
        var region = (RegionPickViewModel)picker.BindingContext;
        foreach (var name in names)
        {
            // Each level loads asynchronously, so a row is tapped only once the named item is in
            // the picker's list.
            await app.Until(() => region.Items.Any(i => i.Name == name), name);
            // A fresh row is created from the list's item template and bound to the item, so its
            // tap gesture runs without locating the row rendered on screen.
            var row = (View)picker.FindByName<CollectionView>("CollectionView").ItemTemplate.CreateContent();
            row.BindingContext = region.Items.Single(i => i.Name == name);
            await app.Do(() => AppFixture.Tap(row));
        }
    }

    /// <summary>The fields are checked in order, the region comes from the picker, then the address is added and edited.</summary>
    [Fact]
    public async Task A_delivery_address_is_checked_added_with_a_picked_region_and_edited()
    {
        await app.SignInAsync();
        await app.Ui(() => app.Tab<MineViewModel>().DeliverAddressManageCommand.ExecuteAsync(null));
        var list = Assert.IsType<DeliveryManageViewModel>(Assert.IsType<DeliveryManagePage>(app.Current).BindingContext);
        await app.Until(() => list.ItemsSource.Any(a => a.Id == 4001), "address list");
        await Toolbar();
        // On the list page the toolbar button opens the add page.
        await app.Until(() => app.Current.BindingContext is AddDeliveryAddressViewModel, "add page");
        var add = (AddDeliveryAddressViewModel)app.Current.BindingContext;
        app.TakeConsole();

        add.Model.Linkman = "周店长";
        // Saving with only the contact set reports the missing phone. With the phone added, it
        // reports the missing region, and both messages must appear in that order.
        await Toolbar();
        add.Model.Phone = "13700000001";
        await Toolbar();
        Assert.Matches("请输入联系电话(.|\n)*请选择地区", app.TakeConsole());

        var regionEntry = app.Current.GetVisualTreeDescendants().OfType<Entry>().Single(e => e.Placeholder == "请选择或点击定位带出");
        // The region entry is tapped through its parent view, the one holding the gesture that
        // opens the picker.
        await app.Do(() => AppFixture.Tap((View)regionEntry.Parent));
        await app.Until(() => MopupService.Instance.PopupStack.Count > 0, "region picker");
        var picker = (RegionPickPage)MopupService.Instance.PopupStack[^1];
        var region = (RegionPickViewModel)picker.BindingContext;
        await TapRows(picker, "广东省", "广州市", "天河区");
        // 天河区, the last on the chosen path, goes back to the districts, and 广州市 to the cities.
        View OnPath(string name) => picker.GetVisualTreeDescendants().OfType<View>().Single(v => v.BindingContext is RegionPickItemModel m && m.Name == name && v.GestureRecognizers.Count > 0);
        // OnPath uses Single, so exactly one tappable view bound to the name must exist among the
        // picker's descendants.
        await app.Do(() => AppFixture.Tap(OnPath("天河区")));
        await app.Until(() => region.Items.Any(i => i.Name == "越秀区"), "districts again");
        await app.Do(() => AppFixture.Tap(OnPath("广州市")));
        await app.Until(() => region.Items.Any(i => i.Name == "深圳市"), "cities again");
        // After going back to the cities, the path is walked again down to the community, which
        // closes the picker and sets the region id.
        await TapRows(picker, "广州市", "天河区", "五山街道", "华工社区");
        await app.Until(() => add.Model.CurrentRegionId == 440106001001 && !MopupService.Instance.PopupStack.Contains(picker), "picked region");
        Assert.Equal("广东省/广州市/天河区/五山街道/华工社区", regionEntry.Text);

        add.Model.Address = "体育西路 1 号";
        await Toolbar();
        // Saving the complete form returns to the list page, which then lists the new address.
        await app.Until(() => app.Current.BindingContext == list && list.ItemsSource.Any(a => a.Address == "体育西路 1 号"), "added address listed");
        var added = app.Store.Addresses.Single(a => a.Address == "体育西路 1 号");
        Assert.Equal((440106001001L, "周店长", "13700000001"), (added.RegionId, added.Contactor, added.Telephone));

        await app.Ui(() => list.ItemClickCommand.ExecuteAsync(list.ItemsSource.Single(a => a.Id == added.Id)));
        var edit = Assert.IsType<AddDeliveryAddressViewModel>(app.Current.BindingContext);
        await app.Until(() => edit.Model.Linkman == "周店长", "address detail");
        edit.Model.Address = "体育西路 2 号";
        await Toolbar();
        // Editing changes only the street address in the store and keeps the region id chosen
        // before.
        await app.Until(() => added.Address == "体育西路 2 号", "address edited");
        Assert.Equal(440106001001L, added.RegionId);
    }

    /// <summary>The Mine overview shows the shop and its salesperson, who can be called; the shop info needs a photo, then saves.</summary>
    [Fact]
    public async Task Mine_shows_the_shop_and_the_shop_info_saves_only_with_a_photo()
    {
        await app.SignInAsync();
        var mine = app.Tab<MineViewModel>();
        await app.Ui(() => ((IAsyncRelayCommand)mine.RefreshCommand).ExecuteAsync(null));
        await app.Until(() => (mine.UserInfoModel.CustomerName, mine.UserInfoModel.EmployeeName) == ("天河便利店", "王小明"), "Mine overview");
        Assert.True(PreferenceService.IsShopReview);
        await app.Do(() => mine.CallEmployeeCommand.Execute(null));
        // Calling the salesperson shows up as the salesperson's phone number printed on the
        // console.
        Assert.Contains("13900000601", app.TakeConsole());

        await app.Ui(() => mine.ShopManageCommand.ExecuteAsync(null));
        var shop = Assert.IsType<ShopManageViewModel>(Assert.IsType<ShopManagedPage>(app.Current).BindingContext);
        await app.Until(() => shop.Inited, "shop info");
        app.TakeConsole();
        await Toolbar();
        // Without a photo the save is refused with a message.
        Assert.Contains("请至少上传一张门店照片", app.TakeConsole());

        var path = Path.Combine(FileSystem.CacheDirectory, "shop.png");
        // The bytes written to shop.png in the cache directory give AddPhoto a real file to
        // upload.
        await File.WriteAllBytesAsync(path, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="));
        await app.Ui(() => { shop.AddPhoto(path); return Task.CompletedTask; });
        // The photo counts only once it has been uploaded and marked remote.
        await app.Until(() => shop.Photos.Count == 1 && shop.Photos[0].IsRemote, "photo uploaded");
        // 选择地区 opens the region picker; the region picked down to its 社区 is saved with the shop.
        await app.Do(() => AppFixture.Tap(app.Current.GetVisualTreeDescendants().OfType<Entry>().Single(e => e.GestureRecognizers.OfType<TapGestureRecognizer>().Any(g => g.Command == shop.PickRegionCommand))));
        await app.Until(() => MopupService.Instance.PopupStack.LastOrDefault() is RegionPickPage, "region picker");
        await TapRows((RegionPickPage)MopupService.Instance.PopupStack[^1], "广东省", "广州市", "越秀区", "北京街道", "西湖社区");
        await app.Until(() => shop.Model.RegionFullName == "广东省/广州市/越秀区/北京街道/西湖社区" && MopupService.Instance.PopupStack.Count == 0, "picked region");
        // The shop model is a CpManageModel here, and its area, oil shelf, promotion, cashier and
        // remark fields are set directly.
        var cp = Assert.IsType<CpManageModel>(shop.Model);
        (cp.Area, cp.OilShelfCount, cp.OilGroundPromotionCount, cp.IndependentCashier, cp.Remark) = (60, 2, 1, 1, "新门头");
        await Toolbar();
        await app.Until(() => app.Current is not ShopManagedPage, "saved and back");
        var customer = app.Store.Customers.Single(c => c.Id == 3001);
        // The stored customer keeps these values under its own field names: Area as TakeArea,
        // OilShelfCount as OilShelfNum and IndependentCashier as IndependentCheckstand.
        Assert.Equal(("新门头", 60m, 2m, 1m, 1), (customer.Remark, customer.TakeArea, customer.OilShelfNum, customer.OilGroundPromotion, customer.IndependentCheckstand));
        Assert.Single(customer.Photos);
        // The saved region id is the one for the community picked at the end of the path.
        Assert.Equal(440104001001, customer.RegionId);

        // Opened again, it shows the salesperson and what was saved, and saves again as it is.
        await app.Ui(() => mine.ShopManageCommand.ExecuteAsync(null));
        shop = Assert.IsType<ShopManageViewModel>(Assert.IsType<ShopManagedPage>(app.Current).BindingContext);
        await app.Until(() => shop.Inited, "shop info again");
        Assert.Equal(("王小明", 2m), (shop.Model.Service, ((CpManageModel)shop.Model).OilShelfCount));
        // Saving the reloaded model unchanged must also leave the page, so the stored photo
        // satisfies the photo check.
        await app.Ui(() => { shop.SaveCommand.Execute(null); return Task.CompletedTask; });
        await app.Until(() => app.Current is not ShopManagedPage, "saved again");
    }
}
