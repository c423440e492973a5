/*
 * Builds a two-product cart by hand and checks select-all and unselect-all on
 * ShoppingCartDataModel. Unit makes an item whose UnitId equals its Id, with factor 1 and one
 * section holding the quantity, so a line's amount is quantity times price. NoServices, with an
 * empty service provider, is installed as the current platform application only when none is set,
 * because the model is created outside a running app.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;

namespace LanvoBex.ShopApp.Tests.App;

/// <summary>
/// Select-all in the cart (job: manage the cart): only units on sale with a quantity, in products
/// whose stock covers them, are selected; the totals follow the selection.
/// </summary>
public class ShoppingCartDataModelTests
{
    private sealed class NoServices : IPlatformApplication
    {
        public IServiceProvider Services { get; } = new ServiceCollection().BuildServiceProvider();

        public IApplication Application => null;
    }

    private static ShoppingCartItemModel Unit(long id, int quantity, decimal price, ProductSaleStatus? status = ProductSaleStatus.Sale)
    {
        var unit = new ShoppingCartItemModel { Id = id, UnitId = id, Price = price, Factor = 1, SaleStatus = status };
        unit.Sections.Add(new ShoppingCartSectionModel { UnitId = id, Quantity = quantity });
        return unit;
    }

    /// <summary>
    /// With stock 10, units 11 and 21 are selected: 2*5 + 4*3 = 22, and select-all reads true. With
    /// stock 3, unit 21's 4 units aren't covered, leaving 2*5 = 10. Unit 12 (quantity 0) and 13 (no
    /// sale status) are never selected.
    /// </summary>
    [Theory]
    [InlineData(10, 2, true, 2 * 5 + 4 * 3)]
    [InlineData(3, 1, false, 2 * 5)]
    public void Select_all_skips_empty_unsellable_and_understocked_units(decimal secondStock, int selected, bool all, decimal total)
    {
        IPlatformApplication.Current ??= new NoServices();
        var cart = new ShoppingCartDataModel();
        try
        {
            var first = new ShoppingCartItemGroup { ProductId = 1, Stock = 10 };
            first.Add([Unit(11, 2, 5m), Unit(12, 0, 7m), Unit(13, 3, 9m, status: null)]);
            var second = new ShoppingCartItemGroup { ProductId = 2, Stock = secondStock };
            second.Add([Unit(21, 4, 3m)]);
            cart.Items.AddRange([first, second]);

            cart.ChangeSelection(true);

            Assert.Equal(selected, cart.SelectedCount);
            Assert.Equal(2, cart.TotalCount);
            Assert.Equal(all, cart.IsSelectedAll);
            Assert.Equal(total, first.TotalAmount + second.TotalAmount);

            cart.ChangeSelection(false);
            Assert.Equal(0, cart.SelectedCount);
            Assert.Empty(cart.GetSelectedIds());
        }
        finally
        {
            // The cart is unregistered from the default messenger so its handlers don't react to
            // messages in later tests.
            StrongReferenceMessenger.Default.UnregisterAll(cart);
        }
    }
}
