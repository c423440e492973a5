/*
 * Shows the login screen at the "login" route with a white status bar and dark content. It passes
 * the "source" query value to the view model and, when that value is "register", sends a back
 * press two levels up instead of one.
 */
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Views.Base;

namespace LanvoBex.ShopApp.Views;
[ShellRoute(new[] { "login" })]
[QueryProperty(nameof(Source), "source")]
public partial class LoginPage : BasePage, IHasStatusBarBehavior
{
    private readonly LoginViewModel _viewmodel;
    private string _source;

    public LoginPage()
    {
        InitializeComponent();
        // If the binding context is not a LoginViewModel, this is null and Source is only stored
        // on the page.
        _viewmodel = BindingContext as LoginViewModel;
    }

    public string Source
    {
        get => _source;
        set
        {
            _source = value;
            if (_viewmodel is not null)
            {
                _viewmodel.Source = value;
            }
        }
    }

    public Color StatusBarColor => Colors.White;
    public StatusBarStyle StatusBarStyle => StatusBarStyle.DarkContent;

    protected override bool OnBackButtonPressed()
    {
        if (string.Equals(Source, "register", StringComparison.OrdinalIgnoreCase))
        {
            // The relative route "../../" goes back two pages at once.
            RouterHelper.GotoAsync("../../", true, null);
            // Returning true stops the default single-step back navigation.
            return true;
        }

        return base.OnBackButtonPressed();
    }
}
