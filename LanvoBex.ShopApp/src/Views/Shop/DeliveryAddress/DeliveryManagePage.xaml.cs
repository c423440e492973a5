/*
 * Page on the deliveryManage shell route that hands hardware back presses to its view model.
 */
using LanvoBex.ShopApp.ViewModels.Shop.DeliveryAddress;
using LanvoBex.ShopApp.Views.Base;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Control;

namespace LanvoBex.ShopApp.Views.Shop.DeliveryAddress;

[ShellRoute("deliveryManage")]
public partial class DeliveryManagePage : ToolbarPage
{
    public DeliveryManagePage()
	{
		InitializeComponent();
	}

    protected override bool OnBackButtonPressed()
    {
        ViewModel.Goback();

        // Returning true marks the press handled, so the default back navigation does not also
        // run.
        return true;
    }
}
