using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// Product fields shared by the product list models; Units is filled by ProductMapperProfile.
/// </summary>
public abstract partial class ProductBaseDataModel : ObservableObject, IModel
{
    /// <summary>
    /// Null means the favourite state is unknown.
    /// </summary>
    [ObservableProperty]
    private bool? _isCollected;

    public long Id { get; set; }

    public string Image { get; set; }

    /// <summary>
    /// Stock in smallest units.
    /// </summary>
    public decimal AvailableStock { get; set; }

    public ObservableCollection<ProductUnitDataModel> Units { get; set; } = new();
}
