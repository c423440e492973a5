/*
 * Page tagged with the pay_order shell route, with its layout defined in XAML.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp.Views.Orders;

//支付订单页面
[ShellRoute("pay_order")]
public partial class PayOrderPage : ToolbarPage
{
    public PayOrderPage()
    {
        // Builds the XAML-declared controls, so it must run before they are used.
        InitializeComponent();
    }
}
