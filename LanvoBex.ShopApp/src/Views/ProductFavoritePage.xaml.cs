/*
 * Shows a page that takes its view model from the markup's binding context, initializes it once
 * the page has loaded, and asks for a white status bar with dark content.
 */
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.ViewModels;

namespace LanvoBex.ShopApp.Views;

[ShellRoute("ProductFavorite")]
public partial class ProductFavoritePage : ContentPage,IHasStatusBarBehavior
{
    public ProductFavoritePage()
    {
        InitializeComponent();
        // Runs after InitializeComponent so the binding context is already set up; the cast throws
        // if the context holds another type.
        Viewmodel = (ProductFavoriteViewModel)BindingContext;
        this.Loaded += OnLoaded;

    }
    public Color StatusBarColor =>
       Color.FromArgb("#ffffff");

    public StatusBarStyle StatusBarStyle =>
                    StatusBarStyle.DarkContent;
    void OnLoaded(object? sender, EventArgs e)
    {
        this.Viewmodel.Initialize();
    }
    public ProductFavoriteViewModel Viewmodel { get;}
    
}
