/*
 * Code-behind for a ToolbarPage tagged with the route "after_sale_detail"; it only loads its XAML
 * layout.
 */
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views.Base;
using LanvoBex.Mobile.Framework;

namespace LanvoBex.ShopApp.Views.Orders;

[ShellRoute("after_sale_detail")]
public partial class AfterSaleDetailPage : ToolbarPage
{
    public AfterSaleDetailPage()
    {
        // Builds the controls declared in the paired XAML file.
        InitializeComponent();
    }
}
