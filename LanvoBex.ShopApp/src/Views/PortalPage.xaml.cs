/*
 * Content view whose code-behind only loads its XAML layout.
 */
using CommunityToolkit.Maui.Core.Extensions;

namespace LanvoBex.ShopApp.Views;

public partial class PortalPage : ContentView
{
	public PortalPage()
	{
		InitializeComponent();
	}
}
