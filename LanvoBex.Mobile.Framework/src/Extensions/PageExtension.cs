/*
 * Hides a page's navigation bar. On iOS 10 or earlier, it also gives the page a 20-unit top
 * padding.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;

namespace LanvoBex.Mobile.Framework.Extensions
{
    public static class PageExtension
    {
        public static void HideNavigationBar(this Page page)
        {
            NavigationPage.SetHasNavigationBar(page, false);
            if (DeviceInfo.Current.Platform == DevicePlatform.iOS && DeviceInfo.Version.Major <= 10)
                //部分机型为ios10，ios 10系统中存在NavigationPage高度无法获取问题
                page.Padding = new(0, 20, 0, 0);
        }
    }
}
