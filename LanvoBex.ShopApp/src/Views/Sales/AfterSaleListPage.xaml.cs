/*
 * Code-behind for a MAUI page; its constructor only loads the XAML-defined layout.
 */
using Microsoft.Maui.Controls;


namespace LanvoBex.ShopApp.Views.Sales;

public partial class AfterSaleListPage : ContentPage
{
	public AfterSaleListPage()
	{
		InitializeComponent();
	}
}
