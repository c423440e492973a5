/*
 * Groups the cart items of one product and links each item's selection and quantity callbacks to
 * the group, so the group raises TotalAmount change notifications and passes events on to its
 * subscribers. Items get their callbacks again whenever they are added, replaced or moved, or when
 * the collection is reset. Stock checks add up the quantity divided by Factor for each valid item
 * and compare the rounded total with Stock.
 */
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;

namespace LanvoBex.ShopApp.Models;

public class ShoppingCartItemGroup : ObservableObject, IDisposable
{
    public long ProductId { get; set; }

    public decimal Stock { get; set; }

    public ObservableRangeCollection<ShoppingCartItemModel> Items { get; } = [];

    private bool IsSelectionChangedEnabled { get; set; } = true;

    public ShoppingCartItemGroup()
    {
        Items.CollectionChanged += HandleItemsChanged;
    }

    private void HandleItemsChanged(object sender, NotifyCollectionChangedEventArgs args)
    {
        // Remove gives null here, so removed items keep their callbacks; Move and Reset set the
        // callbacks again on every item.
        var changedItems = args.Action switch
        {
            NotifyCollectionChangedAction.Add => args.NewItems?.OfType<ShoppingCartItemModel>(),
            NotifyCollectionChangedAction.Replace => args.NewItems?.OfType<ShoppingCartItemModel>(),
            NotifyCollectionChangedAction.Reset => Items,
            NotifyCollectionChangedAction.Move => Items,
            _ => default,
        };
        if (changedItems is null)
        {
            return;
        }

        changedItems.ForEach(item =>
        {
            // Assigning replaces any earlier callback, so handling the same item twice does not
            // double the notifications.
            item.SelectStateChanged = _ =>
            {
                OnPropertyChanged(nameof(TotalAmount));
                // Suppression only stops SelectionChanged; TotalAmount and OnItemChanged still
                // fire.
                if (IsSelectionChangedEnabled)
                {
                    SelectionChanged?.Invoke(item);
                }
                OnItemChanged?.Invoke(item);
            };

            item.QuantityChanged = _ =>
            {
                OnPropertyChanged(nameof(TotalAmount));
                QuantityChanged?.Invoke(item);
                OnItemChanged?.Invoke(item);
            };

            foreach (var section in item.Sections)
            {
                section.QuantityChanged = item.QuantityChanged;
                // Checks whether adding one unit to this item stays within stock.
                section.CheckStock = () => CheckTotalStock(item.Id, 1);
            }
        });
    }

    ~ShoppingCartItemGroup()
    {
        Dispose();
    }

    public void Dispose()
    {
        // Unhooks the collection handler and clears the subscriber callbacks; the finalizer also
        // runs this.
        Items.CollectionChanged -= HandleItemsChanged;

        OnItemChanged = null;
        SelectionChanged = null;
        QuantityChanged = null;
    }

    public Action<ShoppingCartItemModel> OnItemChanged { get; set; }

    public Action<ShoppingCartItemModel> SelectionChanged { get; set; }

    public Action<ShoppingCartItemModel> QuantityChanged { get; set; }

    public void Add(IEnumerable<ShoppingCartItemModel> items)
    {
        Items.AddRange(items, NotifyCollectionChangedAction.Add);
    }

    public decimal TotalAmount => Items.Where(t => t.IsSelected).Sum(t => t.Quantity * t.Price);

    public void SuppressSelectionChange()
    {
        IsSelectionChangedEnabled = false;
    }

    public void RestoreSelectionChange()
    {
        IsSelectionChangedEnabled = true;
    }

    public bool CheckTotalStock(long selectedId = 0, int increament = 0)
    {
        return CheckTotalStock(Items, selectedId, increament);
    }

    public bool CheckTotalStock(IEnumerable<ShoppingCartItemModel> items, long selectedId = 0, int increament = 0)
    {
        // With selectedId set, only the other selected items are counted; the target item is added
        // below with its increment. Example: Stock 5, another item 2/1, target 3/1, increment 1
        // gives 2 + 4 = 6, so the check fails.
        var quantities =
            items
            .Where(t => t.IsValid)
            .WhereIf(selectedId > 0, t => t.IsSelected && t.Id != selectedId)
            .Sum(t => 1.0M * t.Quantity / t.Factor);

        if (selectedId > 0)
        {
            var item = items.FirstOrDefault(t => t.Id == selectedId);
            quantities += (1.0M * (item.Quantity + increament)) / item.Factor;
        }

        // Math.Round uses banker's rounding by default, so 4.5 rounds to 4 and 5.5 rounds to 6.
        return Math.Round(quantities, 0) <= Stock;
    }
}
