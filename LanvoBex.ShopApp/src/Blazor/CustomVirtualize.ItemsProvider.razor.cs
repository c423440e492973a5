/*
 * Wraps a Virtualize<TItem> list with a data callback that tracks paging in LoadMoreStatus.
 * ItemsProvider passes each request to ItemsProviderDelegate, keeps the reported total and sets
 * the status to End, Idle or Error. While a later page is loading, other requests get an empty
 * page with the last total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web.Virtualization;

namespace LanvoBex.ShopApp.Blazor
{
    public partial class CustomVirtualize<TItem>
    {
        /// <summary>
        /// RefreshAsync and ReloadMore both check this for null before using it.
        /// </summary>
        private Virtualize<TItem> _virtualizeLayout;

        [Parameter] public RenderFragment<TItem> ChildContent { get; set; }

        [Parameter] public RenderFragment<TItem> ItemContent { get; set; }

        [Parameter] public float ItemSize { get; set; } = 50f;

        /// <summary>
        /// A callback that supplies data for the virtualized list
        /// </summary>
        [Parameter]
        public ItemsProviderDelegate<TItem> ItemsProviderDelegate { get; set; }

        /// <summary>
        /// A finite set of items to be displayed virtually
        /// </summary>
        [Parameter]
        public ICollection<TItem> Items { get; set; }

        [Parameter]
        public int OverscanCount { get; set; } = 3;

        [Parameter]
        public string SpacerElement { get; set; } = "div";

        public LoadMoreStatus LoadMoreStatus { get; set; }

        public Task RefreshAsync()
        {
           return _virtualizeLayout?.RefreshDataAsync();
        }

        /// <summary>
        /// Keeps the last TotalItemCount so EmptyResult does not change the list's length.
        /// </summary>
        private int totalCount = 0;

        private ItemsProviderResult<TItem> EmptyResult =>
              new ItemsProviderResult<TItem>(Enumerable.Empty<TItem>(), totalCount);

        private ItemsProviderRequest _lasRequest;

        private void ReloadMore()
        {
            // Calls the inner list's non-public RefreshDataCoreAsync with true through reflection;
            // if no such method is found, nothing is called.
            _virtualizeLayout?.GetType().GetMethod("RefreshDataCoreAsync", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(_virtualizeLayout, new object[] { true });
        }

        private async ValueTask<ItemsProviderResult<TItem>> ItemsProvider(ItemsProviderRequest request)
        {
            if (LoadMoreStatus == LoadMoreStatus.Loading)
            {
                return EmptyResult;
            }

            // Only later pages set Loading, so a request at index 0 is never blocked by the guard
            // above.
            if (request.StartIndex == 0)
            {
                LoadMoreStatus = LoadMoreStatus.None;
            }
            else
            {
                LoadMoreStatus = LoadMoreStatus.Loading;
            }

            try
            {
                // With no delegate, the default result has no items and a total of 0, so 0 + 0 >=
                // 0 makes the status End.
                var result = await (ItemsProviderDelegate?.Invoke(request) ?? ValueTask.FromResult(default(ItemsProviderResult<TItem>)));
                totalCount = result.TotalItemCount;
                // Once the items up to the end of this page reach the total, the status becomes End;
                // otherwise it becomes Idle.
                if ((request.StartIndex + (result.Items?.Count() ?? 0)) >= result.TotalItemCount)
                {
                    // For example, StartIndex 40 with 10 items and a total of 50 gives 50 >= 50,
                    // so End; a total of 100 gives Idle.
                    LoadMoreStatus = LoadMoreStatus.End;
                }
                else
                {
                    LoadMoreStatus = LoadMoreStatus.Idle;
                }

                return result;
            }
            catch (Exception e)
            {
                // The failing request is kept before the exception is passed on.
                _lasRequest = request;
                LoadMoreStatus = LoadMoreStatus.Error;
                throw e;
            }
        }
    }
}
