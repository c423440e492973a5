/*
 * Hosts the deregister flow with a white status bar and dark content, and sends hardware back
 * presses to the view model until the flow is back on step1.
 */
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.ViewModels;

namespace LanvoBex.ShopApp.Views;

[ShellRoute("deregister")]
public partial class DeregisterPage : ContentPage, IHasStatusBarBehavior
{
    private readonly DeregisterViewModel _viewmodel;
    public DeregisterPage()
    {
        InitializeComponent();
        // Read after InitializeComponent, which can set BindingContext from markup; a context of
        // another type makes this cast throw.
        _viewmodel = (DeregisterViewModel)this.BindingContext;
    }

    public Microsoft.Maui.Graphics.Color StatusBarColor => Microsoft.Maui.Graphics.Color.FromArgb("#ffffff");

    public CommunityToolkit.Maui.Core.StatusBarStyle StatusBarStyle => CommunityToolkit.Maui.Core.StatusBarStyle.DarkContent;

    protected override bool OnBackButtonPressed()
    {
        if (_viewmodel.CurrentStep != "step1")
        {
            _viewmodel.GobackCommand.Execute(null);
            // Returning true consumes the press, so the page stays open while the view model steps
            // back.
            return true;
        }
        return base.OnBackButtonPressed();
    }
}
