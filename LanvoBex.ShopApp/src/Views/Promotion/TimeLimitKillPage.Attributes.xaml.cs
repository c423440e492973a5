using AndroidX.AppCompat.Graphics.Drawable;
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Models.Coupon.Response;
using LanvoBex.ShopApp.Models.Promotion;
using LanvoBex.ShopApp.Services.Bargain;
using LanvoBex.ShopApp.Services.LimitKill;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui.Controls;
using LanvoBex.ShopApp.Cores;
using LanvoBex.ShopApp.Models.Coupon;
using LanvoBex.ShopApp.ViewModels;
using Microsoft.Extensions.Caching.Memory;
using System.Net.Http.Headers;
using AuthenticationHeaderValue = System.Net.Http.Headers.AuthenticationHeaderValue;

namespace LanvoBex.ShopApp.Views.Promotion;

[ShellRoute("limitPage")]
[StatusBarBehavior("#fe4f44", StatusBarStyle.LightContent)]
public partial class TimeLimitKillPage : BasePage
{
}
