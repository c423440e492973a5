using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// The buy popup's product: its units with chosen quantities. A quantity change of any unit in
/// Units raises QuantityChanged with that unit.
/// </summary>
public partial class ProductBuyDataModel : ObservableObject
{
    [ObservableProperty]
    private string _name;

    [ObservableProperty]
    private string _image;

    /// <summary>
    /// Stock in smallest units.
    /// </summary>
    [ObservableProperty]
    private decimal _totalStock;

    [ObservableProperty]
    private decimal _totalAmount;

    public ProductBuyDataModel()
    {
        Units.CollectionChanged += OnUnitsChanged;
    }

    public ObservableRangeCollection<ProductUnitDataModel> Units { get; } = new();

    public ObservableRangeCollection<string> Tags { get; } = new();

    public event EventHandler<EventArgs<ProductUnitDataModel>> QuantityChanged;

    /// <summary>
    /// Chosen quantity in smallest units: each unit counts MinUnitFactor / Factor smallest units,
    /// e.g. 2 boxes of 12 bottles and 3 bottles give 27.
    /// </summary>
    public decimal TotalMinUnitQuantity => Units.Where(t => t.Factor > decimal.Zero)
        .Sum(t => t.Quantity * t.MinUnitFactor / t.Factor);

    private void OnUnitsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // A reset (ReplaceRange, Clear) gives no item lists, so every current unit is hooked again.
        var units = e.Action == NotifyCollectionChangedAction.Reset
            ? Units.ToList()
            : e.NewItems?.Cast<ProductUnitDataModel>().ToList();
        units?.ForEach(unit => unit.QuantityChanged = (_, _) =>
        {
            OnPropertyChanged(nameof(TotalMinUnitQuantity));
            QuantityChanged?.Invoke(this, new EventArgs<ProductUnitDataModel>(unit));
        });
    }
}
