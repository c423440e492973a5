/*
 * Toolbar page registered under the shell route "FlowStatusPage" that shows order flow status
 * through a view model it creates itself.
 */
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views.Base;
using LanvoBex.ShopApp.Views.Orders;
using LanvoBex.Mobile.Framework;

namespace LanvoBex.ShopApp.Views.Orders;
[ShellRoute("FlowStatusPage")]
public partial class OrderFlowStatusPage : ToolbarPage
{
	private readonly OrderFlowStatusViewModel _viewmodel;

    public OrderFlowStatusPage()
	{
		InitializeComponent();
        _viewmodel = new OrderFlowStatusViewModel();
          
        // XAML bindings on this page resolve against this instance.
        this.BindingContext = _viewmodel;
    }




}
