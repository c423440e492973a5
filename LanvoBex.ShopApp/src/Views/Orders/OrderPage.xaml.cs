/*
 * Defines the page shown at the order route: it fills ProductsLayout from CreateProductTemplate
 * and gives a fixed status bar color with dark content through IHasStatusBarBehavior.
 */
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui.Graphics.Text;
using Application = Microsoft.Maui.Controls.Application;

namespace LanvoBex.ShopApp.Views.Orders;

[ShellRoute("order")]
public partial class OrderPage : ToolbarPage, IHasStatusBarBehavior
{
    public OrderPage()
    {
        InitializeComponent();
        // This must follow InitializeComponent, because ProductsLayout is only assigned once the
        // XAML has loaded.
        BindableLayout.SetItemTemplate(ProductsLayout, CreateProductTemplate());
    }
    
    public Color StatusBarColor => Color.FromArgb("#fff0ed");
    
    /// <summary>
    /// Dark content means dark status bar icons and text over StatusBarColor.
    /// </summary>
    public StatusBarStyle StatusBarStyle => StatusBarStyle.DarkContent;

    protected override void OnPropertyChanged(string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
    }
}
