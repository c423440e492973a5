/*
 * Runs a paged list with pull-to-refresh. A subclass supplies LoadObservable for one page and a
 * Convertor from TItem to TModel. Each request loads on a background scheduler and its results
 * arrive on MainScheduler. Refresh reloads page 1 and replaces ItemsSource, while load-more is
 * driven through LoadMoreStatus and appends pages. DataObservable reads PageNumber when a request
 * is built, so PageNumber must be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp;

public abstract class BaseListObservablePagingViewModel<TItem, TModel> : RouterViewModel
{
    public ObservableRangeCollection<TModel> ItemsSource { get; } = new();
        
    private const int DEFAULT_PAGE_SIZE = 20;

    bool _isRefreshing;
    private LoadMoreStatus _loadMoreStatus;
    private bool _loadMoreEnable;
    private bool _forbiddenLoadMore;

    /// <summary>
    /// Stays 0 until Refresh sets it to 1. LoadMore increments it before building the request, so
    /// the first load-more after a refresh asks for page 2.
    /// </summary>
    protected int PageNumber { get; set; }

    protected abstract Func<TItem, TModel> Convertor { get; }

    public bool ForbiddenLoadMore
    {
        get => _forbiddenLoadMore;
        set
        {
            // Turning this on clears LoadMoreEnable, and while it is on LoadMoreEnable cannot
            // become true. Turning it off does not re-enable load-more; that waits for the next
            // refresh.
            if (value)
            {
                LoadMoreEnable = false;
            }

            _forbiddenLoadMore = value;
        }
    }

    public bool IsRefreshing
    {
        get => _isRefreshing;
        set => SetProperty(ref _isRefreshing, value);
    }

    public LoadMoreStatus LoadMoreStatus
    {
        get => _loadMoreStatus;
        set
        {
            SetProperty(ref _loadMoreStatus, value);
            if (value == LoadMoreStatus.LOADING)
            {
                // Setting LOADING from the view triggers the next page; RELOADING retries the same
                // page without advancing PageNumber.
                LoadMore(true);
            }
            else if (value == LoadMoreStatus.RELOADING)
            {
                LoadMore(false);
            }
        }
    }

    public bool LoadMoreEnable
    {
        get => _loadMoreEnable;
        set => SetProperty(ref _loadMoreEnable, value && !_forbiddenLoadMore);
    }

    public virtual int PageSize => DEFAULT_PAGE_SIZE;

    public abstract IObservable<List<TItem>> LoadObservable(int pageNumber, int pageSize);

    IDisposable _lastRequest;

    /// <summary>
    /// A new request is built on each access, taking the current PageNumber and PageSize and
    /// mapping every item through Convertor.
    /// </summary>
    IObservable<List<TModel>> DataObservable =>
        LoadObservable(PageNumber, PageSize).Select(items => items.Select(item => Convertor(item)).ToList());

    public ICommand RefreshCommand => new Command(() => { Refresh(); });
    
    public async void Refresh()
    {
        await BeginRefreshing();
        OnRefreshStart();
        PageNumber = 1;

        // Drops a refresh still in flight, so an older response cannot overwrite the list after a
        // newer refresh starts.
        _lastRequest?.Dispose();
        _lastRequest = DataObservable
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe(OnRefreshData, OnRefreshError, OnLoadComplete);
    }

    protected virtual void OnRefreshStart()
    {
        LoadMoreEnable = false;
    }

    protected virtual async void OnRefreshData(List<TModel> models)
    {
        Console.WriteLine($"is main: {MainThread.IsMainThread}");
        await EndRefreshing();
        ItemsSource.Clear();
        if (models != null)
        {
            ItemsSource.AddRange(models);
        }

        // A full page means more may follow: with PageSize 20, 20 models enable load-more, while
        // 15 or a null list leave it off.
        this.LoadMoreEnable = models != null && models.Count >= PageSize;
    }

    protected virtual async void OnRefreshError(Exception e)
    {
        Console.WriteLine($"is main: {MainThread.IsMainThread}");
        await EndRefreshing();
        ToastUtil.Toast(e.ConvertToMessage());
    }

    protected virtual void OnLoadMoreData(List<TModel> models)
    {
        Console.WriteLine($"is main: {MainThread.IsMainThread}");
        if (models == null)
        {
            LoadMoreStatus = LoadMoreStatus.END;
            return;
        }

        ItemsSource.AddRange(models);
        // With PageSize 20, a page of 20 returns to IDLE for another request, while 7 marks the
        // last page with END.
        LoadMoreStatus = models.Count >= PageSize ? LoadMoreStatus.IDLE : LoadMoreStatus.END;
    }

    protected virtual void OnLoadMoreError(Exception e)
    {
        // PageNumber keeps its advanced value, so setting RELOADING afterwards retries the page
        // that failed.
        LoadMoreStatus = LoadMoreStatus.FAIL;
    }

    protected virtual void OnLoadComplete()
    {
    }

    public void LoadMore(bool increasePage = true)
    {
        if (increasePage)
        {
            PageNumber += 1;
        }

        DataObservable
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe(OnLoadMoreData, OnLoadMoreError, OnLoadComplete);
    }

    /// <summary>
    /// Both run on the main thread because IsRefreshing is bound to the UI.
    /// </summary>
    public Task BeginRefreshing() => MainThread.InvokeOnMainThreadAsync(() => IsRefreshing = true);

    public Task EndRefreshing() => MainThread.InvokeOnMainThreadAsync(() => IsRefreshing = false);

    protected override void Dispose(bool disposing)
    {
        this._lastRequest?.Dispose();
        this._lastRequest = null;
        base.Dispose(disposing);
    }
}
