namespace LanvoBex.ShopApp.ViewModels;

using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Services;

/// <summary>
/// Shared product figures. CollectedCount is the number of products the user has collected, read
/// again after a product is collected or uncollected.
/// </summary>
public partial class ProductCommonViewModel : ObservableObject, ICommonViewModel
{
    public static ProductCommonViewModel Default => Singleton.GetOrCreate<ProductCommonViewModel>();

    private readonly Lazy<IProductService> _service = new(() => ServiceLocator.GetService<IProductService>());

    [ObservableProperty]
    private int _collectedCount;

    public ICommand RefreshCommand => new AsyncRelayCommand(RefreshAsync);

    /// <summary>
    /// For a change of user: the old count is cleared before the new one is read.
    /// </summary>
    public void Reload()
    {
        CollectedCount = 0;
        RefreshCommand.Execute(null);
    }

    private async Task RefreshAsync()
    {
        try
        {
            CollectedCount = await _service.Value.GetCollectedCountAsync();
        }
        catch (Exception e)
        {
            e.Track();
        }
    }
}
