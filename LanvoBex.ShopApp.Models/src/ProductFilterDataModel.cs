using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.ShopApp.Common;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// Sort and stock filter of a product list; every change raises FilterChanged.
/// </summary>
public partial class ProductFilterDataModel : ObservableObject
{
    [ObservableProperty]
    private string _sortField = "sales";

    [ObservableProperty]
    private SortType _sortType = SortType.Desc;

    [ObservableProperty]
    private bool _excludeOutOfStock;

    public event EventHandler FilterChanged;

    /// <summary>
    /// A new field starts descending. Sales sorts only descending, so tapping it again changes
    /// nothing; price flips between descending and ascending.
    /// </summary>
    public ICommand ChangeSortCommand => new RelayCommand<string>(sortField =>
    {
        if (string.IsNullOrEmpty(sortField))
        {
            return;
        }

        if (!string.Equals(SortField, sortField, StringComparison.OrdinalIgnoreCase))
        {
            SortField = sortField;
            SortType = SortType.Desc;
        }
        else if (string.Equals(sortField, "price", StringComparison.OrdinalIgnoreCase))
        {
            SortType = SortType == SortType.Desc ? SortType.Asc : SortType.Desc;
        }
        else
        {
            return;
        }

        FilterChanged?.Invoke(this, EventArgs.Empty);
    });

    public ICommand ToggleStockFilterCommand => new RelayCommand(() =>
    {
        ExcludeOutOfStock = !ExcludeOutOfStock;
        FilterChanged?.Invoke(this, EventArgs.Empty);
    });
}
