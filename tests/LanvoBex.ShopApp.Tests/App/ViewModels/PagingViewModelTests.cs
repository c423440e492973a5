using System.Reactive.Linq;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.ShopApp.Tests.Framework;

namespace LanvoBex.ShopApp.Tests.App.ViewModels;

/// <summary>
/// The paging lists' load more (job: browse a product or address list): a page that fails shows the
/// retry button and is asked for again only when it is tapped.
/// </summary>
[Collection(FrameworkCollection.Name)]
public class PagingViewModelTests
{
    sealed class OfflineList : BaseListPagingViewModel<int>
    {
        public int Requests;

        /// <summary>The first page is full; the network is gone before the second.</summary>
        protected override async Task<List<int>> LoadDataAsync(int pageNumber, CancellationToken cancellationToken = default)
        {
            Requests++;
            await Task.Yield();
            return pageNumber == 1 ? Enumerable.Range(0, PageSize).ToList() : throw new HttpRequestException("offline");
        }
    }

    sealed class OfflineObservableList : BaseListObservablePagingViewModel<int, int>
    {
        public int Requests;

        protected override Func<int, int> Convertor => i => i;

        public override IObservable<List<int>> LoadObservable(int pageNumber, int pageSize) =>
            Observable.Defer(() => { Requests++; return Observable.Throw<List<int>>(new HttpRequestException("offline")); });
    }

    [Fact]
    public async Task A_failed_page_waits_for_the_retry_tap_in_both_paging_lists()
    {
        _ = new FrameworkHost();
        var list = new OfflineList();
        var observableList = new OfflineObservableList();

        await MainThread.InvokeOnMainThreadAsync(list.RefreshAsync);
        await MainThread.InvokeOnMainThreadAsync(() =>
        {
            list.LoadMoreStatus = LoadMoreStatus.LOADING;
            observableList.LoadMoreStatus = LoadMoreStatus.LOADING;
        });
        await Task.Delay(300);
        Assert.Equal((LoadMoreStatus.FAIL, 2), (list.LoadMoreStatus, list.Requests));
        Assert.Equal((LoadMoreStatus.FAIL, 1), (observableList.LoadMoreStatus, observableList.Requests));

        // The retry button sets RELOADING, which asks for the page once more.
        await MainThread.InvokeOnMainThreadAsync(() => list.LoadMoreStatus = LoadMoreStatus.RELOADING);
        await Task.Delay(100);
        Assert.Equal((LoadMoreStatus.FAIL, 3), (list.LoadMoreStatus, list.Requests));
    }
}
