/*
 * Hosts a shopping cart view on a routed shell page; hardware back presses go to the hosted cart,
 * while the on-screen back button navigates up directly.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;

namespace LanvoBex.ShopApp.Views.Sales;

[ShellRoute("shopping_cart"), StatusBarBehavior("#fffff0ed", CommunityToolkit.Maui.Core.StatusBarStyle.LightContent)]
public partial class WrapShoppingCartPage : ContentPage
{
	public WrapShoppingCartPage()
	{
		InitializeComponent();
	}

    private void OnBackClicked(object sender, EventArgs e)
    {
        // The navigation task is discarded, so the handler returns without awaiting it.
        _ = RouterHelper.GotoAsync("..");
    }

    protected override bool OnBackButtonPressed()
    {
        if (Content is ShoppingCartPage page)
        {
            page.SendGobackRequest();
            // Returning true marks the press as handled, so the default back navigation does not
            // also run.
            return true;
        }
        return base.OnBackButtonPressed();
    }
}
