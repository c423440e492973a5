/*
 * Lists the user's favorite products ten per page and keeps the list in step with the filter's
 * stock and sort settings. A filter change or refresh calls Reload. Reload bumps a version
 * counter, resets paging and starts LoadAsync. LoadAsync lets one load run at a time through a
 * one-slot semaphore, and drops results whose version is stale. Item commands remove a favorite or
 * change the first unit's quantity and announce it with a ProductAddCartMessage.
 */
using AutoMapper.Internal;

using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;

using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Models.Sales;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;

using Microsoft.Maui.Controls;

using Mopups.Services;

using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels
{
    public class ProductFavoriteViewModel : RouterViewModel
    {
        private bool _isRefreshing;
        /// <summary>
        /// Incremented by every Reload. A load compares its captured copy with this value after the
        /// search returns.
        /// </summary>
        private int _loadVersion;
        /// <summary>
        /// One slot, so at most one page load runs at a time.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new(1);
        private readonly IProductService _service = ServiceLocator.GetService<IProductService>();

        public ProductFilterDataModel FilterModel { get; } = new ProductFilterDataModel();
        public ObservableRangeCollection<ProductItemDataModel> Items { get; } = new ObservableRangeCollection<ProductItemDataModel>();
        bool HasMore { get; set; } = true;
        /// <summary>
        /// Its Token is passed to the semaphore wait. Reload cancels it, and each load resets it
        /// when it finishes.
        /// </summary>
        CancellationObject Cancellation { get; } = new(TimeSpan.FromSeconds(3));

        public ProductFavoriteViewModel()
        {
            FilterModel.FilterChanged += (_, _) => Reload();
        }

        /// <summary>
        /// Restarts paging from the first page; a load still in flight sees the new version and
        /// starts again when it ends.
        /// </summary>
        private void Reload()
        {
            // Cancels a load still waiting for the semaphore, then resets so the next wait gets a
            // live token.
            Cancellation.Cancel();
            Cancellation.Reset();
            _loadVersion++;
            // Page 0 makes the next load replace the list instead of appending, and refreshes
            // stock visibility first.
            PageNumber = 0;
            HasMore = true;
            LoadCommand.Execute(null);
        }

        public ICommand RemoveCommand
        {
            get => new AsyncRelayCommand<ProductItemDataModel>(async model =>
            {
                try
                {
                    var result = await _service.CollectProductAsync(model.Id);
                    // The item leaves the list only when the service returns true. The shared
                    // product view model is then refreshed as well.
                    if (result)
                    {
                        Items.Remove(model);
                        ProductCommonViewModel.Default.RefreshCommand.Execute(null);
                    }
                }
                catch (Exception e)
                {
                    e.Track();
                }
            });
        }

        private int PageNumber { get; set; }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public ICommand RefreshCommand
        {
            get => new RelayCommand(() =>
            {
                // The pull-to-refresh indicator is cleared right away, without waiting for the
                // reload.
                IsRefreshing = false;
                Reload();
            });
        }

        public ICommand LoadCommand
        {
            get => new AsyncRelayCommand(LoadAsync);
        }

        private async Task LoadAsync()
        {
            // Calls made while a load holds the semaphore are dropped, not queued, so repeated
            // scroll triggers don't stack requests.
            if (!HasMore || _semaphoreSlim.CurrentCount == 0)
            {
                return;
            }

            var acquired = false;
            var reload = false;
            try
            {
                // A cancelled wait ends through the cancellation catches with nothing tracked.
                await _semaphoreSlim.WaitAsync(Cancellation.Token);
                acquired = true;
                var version = _loadVersion;
                if (PageNumber == 0)
                {
                    await ProductStockRunningModel.Instance.GetIsStockVisibleAsync(true);
                }

                // The next page number is what goes to Offset: 1 on the first load, 2 after one
                // page has loaded.
                var page = PageNumber + 1;
                var query = new ProductQueryDto
                {
                    QueryType = ProductQueryType.Favorite,
                    IsShowInStock = FilterModel.ExcludeOutOfStock,
                    IsShowInCartCount = true,
                };
                var paginate = QueryPaginate.New().Offset(page).Limit(10).SortBy(FilterModel.SortField, FilterModel.SortType);
                var result = await _service.SearchProductAsync(query, paginate);
                // Reload's own LoadCommand call returned early while this load held the semaphore.
                // Flagging reload makes the finally block start the load again from page 0.
                if (version != _loadVersion)
                {
                    reload = true;
                    return;
                }
                var products = result.ProjectedAs<ProductItemDataModel>();
                // Each item gets the static navigation and add-to-cart handlers and a computed
                // description.
                foreach (var product in products)
                {
                    product.Description = product.GetDescription();
                    product.GotoDetailDelegate = GotoDetailAsync;
                    product.AddToCartDelegate = AddCartAsync;
                }
                if (PageNumber == 0)
                {
                    Items.ReplaceRange(products);
                }
                else
                {
                    Items.AddRange(products);
                }

                PageNumber = page;
                // A short page ends paging. For example, 10 then 4 results stop after page 2,
                // while exactly 20 results take one more request that comes back empty.
                if (result.Count < 10)
                {
                    HasMore = false;
                }
            }
            catch (TaskCanceledException)
            {
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception exception)
            {
                exception.Track();
            }
            finally
            {
                // The semaphore is released on every path once acquired, so paging is
                // never left blocked.
                if (acquired)
                {
                    _semaphoreSlim.Release();
                }
                Cancellation.Reset();
                if (reload)
                {
                    // Runs after the release, so the restarted load can acquire the semaphore.
                    LoadCommand.Execute(null);
                }
            }
        }

        internal void Initialize()
        {
            LoadCommand.Execute(null);
        }

        public ICommand IncreaseQuantityCommand
        {
            get => new RelayCommand<ProductItemDataModel>(model =>
            {
                // Only the first unit is adjusted.
                var unit = model.Units[0];

                // From zero with a minimum buy quantity, the quantity jumps straight to the
                // rounded minimum (for example 0 to 6). Otherwise it rises by one.
                if (unit.Quantity == 0 && unit.MinimumBuyQuantity > 0)
                {
                    unit.Quantity = unit.MinimumBuyQuantity.Value.Round();
                }
                else
                {
                    unit.Quantity++;
                }

                // The message carries the new total quantity, not the change.
                StrongReferenceMessenger.Default
                    .Send(new ProductAddCartMessage("product", model.Id, unit.Id, unit.Quantity));
            });
        }

        public ICommand DecreaseQuantityCommand
        {
            get => new RelayCommand<ProductItemDataModel>(model =>
            {
                var unit = model.Units[0];
                // Quantity never goes below zero, and at zero no message is sent.
                if (unit.Quantity <= 0)
                {
                    return;
                }
                unit.Quantity--;

                StrongReferenceMessenger.Default
                    .Send(new ProductAddCartMessage("product", model.Id, unit.Id, unit.Quantity));
            });
        }

        static async Task GotoDetailAsync(ProductItemDataModel model)
        {
            await RouterHelper.GotoAsync<ProductDetailPage>(args: new()
            {
                { "ParamProductId", model.Id }
            });
        }

        static async Task AddCartAsync(ProductItemDataModel product)
        {
            await NavigationHelper.PushPopupAsync(() => new ProductBuyPage(product));
        }
    }
}
