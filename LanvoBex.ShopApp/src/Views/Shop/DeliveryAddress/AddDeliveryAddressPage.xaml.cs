/*
 * Code-behind page tagged with the addDeliveryAddress shell route; its constructor only loads the
 * XAML-declared layout.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.ViewModels.Shop.DeliveryAddress;
using LanvoBex.ShopApp.Views.Base;

namespace LanvoBex.ShopApp.Views.Shop.DeliveryAddress;

[ShellRoute("addDeliveryAddress")]
public partial class AddDeliveryAddressPage : ToolbarPage
{
    /// <summary>
    /// The controls declared in the XAML do not exist until InitializeComponent runs, so
    /// construction must call it.
    /// </summary>
    public AddDeliveryAddressPage() => InitializeComponent();
}
