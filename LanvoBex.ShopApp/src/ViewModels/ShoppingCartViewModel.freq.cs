/*
 * Loads the most frequently bought products for the "freq" tab. It first awaits the
 * stock-visibility lookup, then searches with a MostFrequent query sorted descending by "sales"
 * and requests page 1. Each result gets its description set, and the list is replaced on the main
 * thread. Failures are tracked but show nothing to the user.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Models.Sales;

namespace LanvoBex.ShopApp.ViewModels;

partial class ShoppingCartViewModel
{
    public ICommand GetFrequentlyBoughtItemsCommand => new AsyncRelayCommand(GetFrequentlyBoughtItemsAsync);

    private async Task GetFrequentlyBoughtItemsAsync()
    {
        var condition = new ProductQueryDto
        {
            QueryType = ProductQueryType.MostFrequent
        };

        await ProductStockRunningModel.Instance.GetIsStockVisibleAsync(true);

        await _productService.SearchProductAsync(condition, "sales", SortType.Descending, 1).Subscribe(result =>
        {
            var items = result.ProjectedAs<ProductItemDataModel>();
            foreach (var item in items)
            {
                item.Description = item.GetDescription();

                // Only single-unit products get this hook. Every change to that unit's Quantity,
                // including changes made by the quantity commands, sends a ProductAddCartMessage
                // with the product id, the unit id and the new value.
                if (item.Units.Count == 1)
                {
                    item.Units[0].QuantityChanged = (_, newValue) =>
                    {
                        StrongReferenceMessenger.Default.Send(new ProductAddCartMessage("product", item.Id, item.Units[0].Id, newValue, false));
                    };
                }
            }

            // The items are swapped into the bound collection with a single ReplaceRange call, run
            // on the main thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                FrequentlyBoughtModel.Items.ReplaceRange(items);
            });
        }, exception =>
        {
            exception.Track();
        });
    }
}
