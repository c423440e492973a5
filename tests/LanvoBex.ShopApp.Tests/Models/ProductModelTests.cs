/*
 * Drives the product list filter through its commands and the buy popup through its unit
 * quantities, recording each event the models raise.
 */
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Models;

namespace LanvoBex.ShopApp.Tests.Models;

/// <summary>
/// Product list filter and buy popup rules.
/// </summary>
public class ProductModelTests
{
    [Fact]
    public void Sort_starts_descending_per_field_and_only_price_flips()
    {
        var filter = new ProductFilterDataModel();
        var changes = new List<(string, SortType)>();
        filter.FilterChanged += (_, _) => changes.Add((filter.SortField, filter.SortType));

        filter.ChangeSortCommand.Execute("sales");
        filter.ChangeSortCommand.Execute("price");
        filter.ChangeSortCommand.Execute("price");
        filter.ChangeSortCommand.Execute("price");
        filter.ToggleStockFilterCommand.Execute(null);

        // The four entries come from the three price calls, Desc then Asc then Desc, and the stock
        // toggle, which raises FilterChanged with the sort unchanged.
        Assert.Equal(new[] { ("price", SortType.Desc), ("price", SortType.Asc), ("price", SortType.Desc), ("price", SortType.Desc) }, changes);
        Assert.True(filter.ExcludeOutOfStock);
    }

    [Fact]
    public void Buy_popup_reports_quantity_changes_of_its_units_in_smallest_units()
    {
        var model = new ProductBuyDataModel();
        var box = new ProductUnitDataModel { Id = 1, Factor = 1m, MinUnitFactor = 12m };
        var bottle = new ProductUnitDataModel { Id = 2, Factor = 12m, MinUnitFactor = 12m };
        var changed = new List<long>();
        model.QuantityChanged += (_, args) => changed.Add(args.Data.Id);
        // The units are added after subscribing, yet their quantity changes reach QuantityChanged,
        // in the order they are set.
        model.Units.AddRange(new[] { box, bottle });

        box.Quantity = 2;
        bottle.Quantity = 3;

        Assert.Equal(new[] { 1L, 2L }, changed);
        // 27 is 2 boxes of 12 smallest units each plus 3 bottles of 1: 24 + 3.
        Assert.Equal(27m, model.TotalMinUnitQuantity);
    }
}
