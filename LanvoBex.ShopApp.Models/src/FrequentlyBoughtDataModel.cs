using LanvoBex.Mobile.Core;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// The cart tab's "frequently bought" list.
/// </summary>
public class FrequentlyBoughtDataModel
{
    public ObservableRangeCollection<ProductItemDataModel> Items { get; } = new();
}
