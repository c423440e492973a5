/*
 * Supplies the cart page's parameterless constructor, which only builds the page's markup-declared
 * components.
 */
using Microsoft.AspNetCore.Components.WebView;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Blazor;
using LanvoBex.ShopApp.ViewModels;

namespace LanvoBex.ShopApp.Views;

/// <summary>
/// 购物车页面
/// </summary>
public partial class ShoppingCartPage : IBottomTabItem
{
	#region 构造函数

	/// <summary>
	/// 实例化购物车页面
	/// </summary>
	public ShoppingCartPage()
	{
		// Builds the markup-declared elements, so code that uses them must run after this call.
		InitializeComponent();
	}

	#endregion
}
