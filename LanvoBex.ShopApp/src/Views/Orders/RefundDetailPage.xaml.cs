/*
 * Code-behind for the refund detail page, tagged with route "refund_detail", which only loads its
 * XAML markup.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views.Base;

namespace LanvoBex.ShopApp.Views.Orders;

[ShellRoute("refund_detail")]
public partial class RefundDetailPage : ToolbarPage
{
    public RefundDetailPage()
    {
        // Builds the controls declared in the page's XAML before the page is used.
        InitializeComponent();
    }
}
