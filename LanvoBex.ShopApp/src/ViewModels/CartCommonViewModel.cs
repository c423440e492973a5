namespace LanvoBex.ShopApp.ViewModels;

using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;

/// <summary>
/// Shared cart badge. ProductCount is the number of products in the cart, read from the server
/// whenever a page changes the cart and runs RefreshCommand.
/// </summary>
public partial class CartCommonViewModel : ObservableObject, ICommonViewModel
{
    /// <summary>
    /// One shared instance, so every cart badge shows the same count.
    /// </summary>
    public static CartCommonViewModel Default => Singleton.GetOrCreate<CartCommonViewModel>();

    /// <summary>
    /// Resolved on first use, not when the singleton is created.
    /// </summary>
    private readonly Lazy<IShoppingCartService> _service = new(() => ServiceLocator.GetService<IShoppingCartService>());

    [ObservableProperty]
    private int _productCount;

    public ICommand RefreshCommand => new AsyncRelayCommand(RefreshAsync);

    /// <summary>
    /// Opens the cart tab of the main page.
    /// </summary>
    public ICommand GotoCartCommand => new Command(() => MainPage.ChangeTab(2));

    /// <summary>
    /// For a change of user: the old count is cleared before the new one is read.
    /// </summary>
    public void Reload()
    {
        ProductCount = 0;
        RefreshCommand.Execute(null);
    }

    /// <summary>
    /// A failed request keeps the last count.
    /// </summary>
    private async Task RefreshAsync()
    {
        try
        {
            ProductCount = await _service.Value.GetProductCountAsync();
        }
        catch (Exception e)
        {
            e.Track();
        }
    }
}
