/*
 * Abstract base for product list pages that load products page by page using the filter properties
 * set by a subclass. A subclass receives search messages through
 * HandleProductSearchRequestMessage, sets the filters and calls ReloadProductsAsync. Scroll hits
 * call ScrollLoadAsync for later pages. Both paths run GetProductsAsync, which holds a one-slot
 * semaphore, builds the query from BuildConditionObject and updates Products, PageNumber, HasMore
 * and the protected State.
 */
namespace LanvoBex.ShopApp.Blazor
{
    using AutoMapper;
    using Common;
    using Data;
    using LanvoBex.ShopApp.Messages;
    using LanvoBex.ShopApp.Models;
    using LanvoBex.ShopApp.Models.Sales;
    using LanvoBex.ShopApp.Services;
    using CommunityToolkit.Mvvm.Messaging;
    using Microsoft.AspNetCore.Components;
    using Microsoft.JSInterop;
    using Mobile.Core;
    using Mobile.Framework;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    public abstract class ProductListPage : ComponentBase, IDisposable
    {
        /// <summary>
        /// Both services are resolved from the service locator when the object is constructed, not
        /// injected by the renderer.
        /// </summary>
        private readonly IProductService _service = global::ServiceLocator.GetService<IProductService>(false);
        private readonly IMapper _mapper = global::ServiceLocator.GetService<IMapper>(false);

        public bool ExcludeOutOfStock { get; set; }
        public long PrimaryCategoryId { get; set; }
        public long SecondaryCategoryId { get; set; }
        public ProductQueryType QueryType { get; set; }
        public long TertiaryCategoryId { get; set; }
        public string Keyword { get; set; }
        public ObservableRangeCollection<ProductItemDataModel> Products { get; } = new();
        public string SortField { get; set; } = "sales";
        public SortType SortType { get; set; } = SortType.Descending;
        public long CouponId { get; set; }
        public string Barcode { get; set; }

        private bool HasMore { get; set; } = true;
        private int PageNumber { get; set; }
        /// <summary>
        /// Set to loading, more, finished, empty or error, and protected so subclasses can render a
        /// matching footer.
        /// </summary>
        protected string State { get; set; }
        private CancellationObject Cancellation { get; } = new(TimeSpan.FromMilliseconds(5000));
        private readonly SemaphoreSlim _semaphoreSlim = new(1);
        /// <summary>
        /// Left to subclasses to set. While it is false, ScrollLoadAsync loads nothing.
        /// </summary>
        protected bool Initialized { get; set; }

        protected abstract void HandleProductSearchRequestMessage(object recipient, ProductSearchRequestMessage message);

        protected virtual async Task ReloadProductsAsync()
        {
            PageNumber = 0;
            Products.Clear();
            State = "loading";
            HasMore = true;
            StateHasChanged();
            // As in the order list, the load in flight is cancelled and the new token is reset,
            // so the first page is not cut off by the 5000 ms cancellation timeout.
            Cancellation.Cancel();
            Cancellation.Reset();
            // The first page is requested with needWait false, so it skips the half-second pause
            // used for scroll loads.
            await GetProductsAsync(false, Cancellation.Token);
        }

        protected virtual async Task ScrollLoadAsync(bool state)
        {
            // Skips scroll hits before initialization, after the last page, and before page one
            // has loaded.
            if (!Initialized || !HasMore || PageNumber == 0)
            {
                return;
            }
            // A load already holds the semaphore, so this scroll hit is dropped rather than
            // queued.
            if (_semaphoreSlim.CurrentCount == 0)
            {
                return;
            }

            Cancellation.Reset();
            await GetProductsAsync(true, Cancellation.Token);
        }

        protected virtual async Task GetProductsAsync(bool needWait = true, CancellationToken cancellationToken = default)
        {
            if (!HasMore)
            {
                return;
            }

            var task = Task.Run(async () =>
            {
                var entered = false;
                try
                {
                    // Unlike the order list, this waits on the parameter token. The entered flag
                    // makes sure finally releases only a slot that was acquired.
                    await _semaphoreSlim.WaitAsync(cancellationToken);
                    entered = true;

                    if (PageNumber == 0)
                    {
                        // Stock visibility is fetched once for each reload, before the first page
                        // is queried.
                        await ProductStockRunningModel.Instance.GetIsStockVisibleAsync();
                    }

                    State = "loading";

                    if (needWait)
                    {
                        await Task.Delay(500, cancellationToken);
                    }
                    cancellationToken.ThrowIfCancellationRequested();

                    var condition = BuildConditionObject();
                    var pageNumber = PageNumber + 1;
                    // Offset receives the 1-based page number, not an item count, with 10 items
                    // per page and the current sort field and direction.
                    var paginate = QueryPaginate.New().Offset(pageNumber).Limit(10)
                        .SortBy(SortField, SortType);

                    var dtos = await _service.SearchProductAsync(condition, paginate, cancellationToken);
                    if (PageNumber == 0)
                    {
                        await InvokeAsync(() => Products.Clear());
                    }
                    // An empty result ends paging. The state is finished if rows are already shown
                    // and empty otherwise. PageNumber stays unchanged, and the return still runs
                    // finally.
                    if (dtos.IsNullOrEmpty())
                    {
                        HasMore = false;
                        State = Products.Count > 0 ? "finished" : "empty";
                        return;
                    }

                    var models = _mapper.Map<List<ProductItemDataModel>>(dtos);
                    await InvokeAsync(() => Products.AddRange(models, System.Collections.Specialized.NotifyCollectionChangedAction.Add));

                    cancellationToken.ThrowIfCancellationRequested();

                    // Classified by the total count, as in the order list. For example, 30
                    // products give more, and 34 give finished because 34 % 10 = 4.
                    PageNumber = pageNumber;
                    if (Products.Count == 0)
                    {
                        HasMore = false;
                        State = "empty";
                    }
                    else if (Products.Count % 10 > 0)
                    {
                        HasMore = false;
                        State = "finished";
                    }
                    else
                    {
                        HasMore = true;
                        State = "more";
                    }
                }
                catch (TaskCanceledException)
                {/*do nothing*/
                }
                catch (OperationCanceledException)
                {/*do nothing*/
                }
                catch (Exception)
                {
                    // Any other failure shows the error footer. The exception is dropped without
                    // tracking.
                    State = "error";
                }
                finally
                {
                    if (entered)
                    {
                        _semaphoreSlim.Release();
                    }
                }
            }, cancellationToken);

            // Waits for the background work through the renderer, then rerenders to show the new
            // rows and State.
            await InvokeAsync(() => task);
            StateHasChanged();
        }

        /// <summary>
        /// Builds the search filter. The three category lists are always created, so they are empty
        /// rather than null when no id is set.
        /// </summary>
        private ProductQueryDto BuildConditionObject()
        {
            var condition = new ProductQueryDto()
            {
                FirstCategoryIds = new(),
                SecondCategoryIds = new(),
                ThirdCategoryIds = new(),
                IsShowInStock = ExcludeOutOfStock,
                QueryType = QueryType,
                ProdName = Keyword,
                ShopBarCode = Barcode
            };

            // Only positive ids are sent, so 0 means no filter at that category level.
            if (PrimaryCategoryId > 0)
            {
                condition.FirstCategoryIds.Add(PrimaryCategoryId);
            }
            if (SecondaryCategoryId > 0)
            {
                condition.SecondCategoryIds.Add(SecondaryCategoryId);
            }
            if (TertiaryCategoryId > 0)
            {
                condition.ThirdCategoryIds.Add(TertiaryCategoryId);
            }
            // A non-positive coupon id is sent as null, which means no coupon filter.
            if (CouponId > 0)
            {
                condition.CouponId = CouponId;
            }
            else
            {
                condition.CouponId = null;
            }

            return condition;
        }

        private void ReleaseUnmanagedResources()
        {
            StrongReferenceMessenger.Default.UnregisterAll(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Runs on every call, including from the finalizer. The semaphore is disposed only on
            // explicit disposal.
            ReleaseUnmanagedResources();
            if (disposing)
            {
                _semaphoreSlim?.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~ProductListPage()
        {
            Dispose(false);
        }
    }
}
