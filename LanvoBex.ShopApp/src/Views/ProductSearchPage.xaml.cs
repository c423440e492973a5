/*
 * Builds a content page from its XAML markup, adding no logic.
 */
using LanvoBex.ShopApp.ViewModels;

namespace LanvoBex.ShopApp.Views;

public partial class ProductSearchPage : ContentPage
{
	public ProductSearchPage()
	{
		InitializeComponent();
	}
}
