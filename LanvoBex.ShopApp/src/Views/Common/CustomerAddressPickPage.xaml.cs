/*
 * Shows a map whose current location the user confirms, then returns to the previous Shell page
 * with that location, as a PoiResultItem under the navigation parameter "result". Location errors
 * are toasted as they arrive, and confirming without a successful fix toasts and stays on the
 * page.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui.Controls.Internals;

namespace LanvoBex.ShopApp.Views.Common;

/// <summary>
/// 选择门店/收货位置：定位到的位置按“result”返回上一页（PoiResultItem）
/// </summary>
[ShellRoute()]
public partial class CustomerAddressPickPage : ToolbarPage
{
    public CustomerAddressPickPage()
    {
        InitializeComponent();
    }

    private void OnLocationChanged(object sender, EventArg<AMapLocationInfo> e)
    {
        // Only a failed fix shows its error, while null data and successful fixes pass silently.
        if (e.Data != null && e.Data.ErrorCode != LocationErrorCode.Success)
        {
            ToastUtil.Toast(e.Data.Error);
        }
    }

    private async void OnConfirmClicked(object sender, EventArgs e)
    {
        var location = MapView.CurrentLocation;
        if (location == null || location.ErrorCode != LocationErrorCode.Success)
        {
            await ToastUtil.Toast("未获取到当前位置");
            return;
        }

        // ".." pops one page, and the dictionary reaches that page as navigation parameters.
        await Shell.Current.GoToAsync("..", true, new Dictionary<string, object>
        {
            ["result"] = new PoiResultItem
            {
                Latitude = location.Latitude,
                Longitude = location.Longitude,
                Address = location.Address,
                Province = location.Province,
                City = location.City,
                District = location.District
            }
        });
    }
}
