/*
 * Routed page that takes its view model from the binding context and, on every Loaded event,
 * cancels the view model's Cancellation before running LoadCommand, and sets an orange
 * light-content status bar.
 */
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.ViewModels;

namespace LanvoBex.ShopApp.Views;

[ShellRoute("coupon/receive")]
public partial class CouponReceivePage : ContentPage, IHasStatusBarBehavior
{
    private readonly CouponReceiveViewModel _viewmodel;

    public CouponReceivePage()
    {
      InitializeComponent();

      // The cast throws unless the binding context is a CouponReceiveViewModel, so
      // InitializeComponent must run first.
      _viewmodel = (CouponReceiveViewModel)BindingContext;

      Loaded += (sender, args) =>
      {
        _viewmodel.Cancellation.Cancel();        
        _viewmodel.LoadCommand.Execute(null);
      };
    }

    public Color StatusBarColor => Color.FromArgb("#ff6b00");

    public StatusBarStyle StatusBarStyle => StatusBarStyle.LightContent;
}
