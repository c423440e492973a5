/*
 * Page class carrying a "hotSell" route attribute and status-bar colour attributes; its
 * constructor builds the XAML-defined layout, then binds it to a new view model.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.ViewModels.Promotion;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui;
using Platform = Microsoft.Maui.ApplicationModel.Platform;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using CommunityToolkit.Maui.Core;

namespace LanvoBex.ShopApp.Views.Promotion;


[ShellRoute("hotSell")]
[StatusBarBehavior("#fe3a67", StatusBarStyle.LightContent)]
public partial class HotSellingAroundPage : BasePage
{
    public HotSellingAroundPage()
    {
        InitializeComponent();
        // Each page instance gets its own view model, which the XAML bindings then use.
        this.BindingContext = new HotSellingAroundViewModel();
    }
}
