using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.Utils;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework.Control;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace LanvoBex.ShopApp
{
    /// <summary>
    /// 分頁下拉集合基類
    /// </summary>
    /// <typeparam name="TModel">api回應model類型</typeparam>
    /// <typeparam name="TItem">列表數據項類型</typeparam>
    public abstract class BaseListPagingViewModel<TModel, TItem> : RouterViewModel
    {
        /// <summary>
        /// 數據来源
        /// </summary>
        public ObservableRangeCollection<TItem> ItemsSource { get; } = new();

        /// <summary>
        /// 數據轉換器
        ///  集合的頁面與使用的實體不是同一個的，這個屬性用于兩者的轉換
        /// </summary>
        protected abstract Func<List<TModel>, Task<List<TItem>>> Convertor { get; }

        /// <summary>
        /// Loads one page; pageNumber starts at 1. The token belongs to the latest refresh, and a
        /// newer refresh cancels it.
        /// </summary>
        protected abstract Task<List<TModel>> LoadDataAsync(int pageNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// 默認的頁大小
        /// </summary>
        private const int DEFAULT_PAGE_SIZE = 20;

        /// <summary>
        /// 頁碼從 1開始
        /// </summary>
        protected virtual int PageNumber { get; set; }

        /// <summary>
        /// 手動禁用加載更多功能
        /// </summary>
        private bool _forbiddenLoadMore;

        /// <summary>
        /// Once set to true it stays true, since only SetForbiddenLoadMore sets it and nothing
        /// clears it; refresh then never re-enables load more.
        /// </summary>
        public bool ForbiddenLoadMore
        {
            get => _forbiddenLoadMore;
            private set
            {
                if (value)
                    LoadMoreEnable = false;
                _forbiddenLoadMore = value;
            }
        }

        private bool _isRefreshing;

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        private LoadMoreStatus _loadMoreStatus;
        public LoadMoreStatus LoadMoreStatus
        {
            get => _loadMoreStatus;
            set
            {
                SetProperty(ref _loadMoreStatus, value);

                // Setting the status starts the load: LOADING moves to the next page, and RELOADING
                // retries the same page. Assigning these values from inside a load would start
                // another load.
                switch (value)
                {
                    case LoadMoreStatus.LOADING:
                        _ = LoadMoreAsync(true);
                        break;

                    case LoadMoreStatus.RELOADING:
                        _ = LoadMoreAsync(false);
                        break;
                }
            }
        }

        private bool _loadMoreEnable;
        public bool LoadMoreEnable
        {
            get => _loadMoreEnable;
            set => SetProperty(ref _loadMoreEnable, value);
        }

        /// <summary>
        /// 提供給外界使用的頁大小, 派生類可以重寫大小
        /// </summary>
        public virtual int PageSize => DEFAULT_PAGE_SIZE;

        /// <summary>
        /// A new Command is built on every get, and the task it starts is not awaited.
        /// </summary>
        public virtual ICommand RefreshCommand => new Command(() => RefreshAsync());

        public void SetForbiddenLoadMore() => ForbiddenLoadMore = true;

        /// <summary>
        /// 唯一屬性控制請求的唯一性, 如果多次執行刷新操作，只執行最後一次的請求
        /// </summary>
        private CancellationTokenSource _uniqueRequestTokenSource;

        /// <summary>
        /// 刷新請求
        /// </summary>
        /// <returns></returns>
        public virtual async Task RefreshAsync()
        {
            // The page number is reset before the try block, so a failed refresh still leaves it
            // at 1.
            PageNumber = 1;

            try
            {
                await BeginRefreshing();
                LoadMoreEnable = false;

                // Cancels the previous refresh so that only the last request's result counts.
                if (_uniqueRequestTokenSource != null && !_uniqueRequestTokenSource.IsCancellationRequested)
                    _uniqueRequestTokenSource.Cancel();

                _uniqueRequestTokenSource = new CancellationTokenSource();

                var result = await LoadDataAsync(PageNumber, _uniqueRequestTokenSource.Token);

                // The convertor runs twice on the same list when it is non-empty, so it must give
                // the same items each time it is called.
                var convertResults = await Convertor(result);
                if (convertResults is not { Count: > 0 })
                    ItemsSource.Clear();
                else
                {
                    var collections = await Convertor(result);
                    ItemsSource.ReplaceRange(collections);
                }

                // LoadCompleteAsync runs after the items are replaced, and it gets the result of
                // the first convert call.
                await LoadCompleteAsync(convertResults, PageNumber, _uniqueRequestTokenSource.Token);

                // If a newer refresh started during the await, this throws. The exception is a
                // kind of TaskCanceledException, so it is reported to OnLoadError but shows no
                // toast.
                _uniqueRequestTokenSource.Token.ThrowIfCancellationRequested();

                // Assigning IDLE or END here does not start a load; only LOADING and RELOADING
                // do.
                LoadMoreStatus = HasMore(result) ? LoadMoreStatus.IDLE : LoadMoreStatus.END;
                LoadMoreEnable = !ForbiddenLoadMore && LoadMoreStatus == LoadMoreStatus.IDLE;
            }
            catch (SocketException)
            {
                // ignore...
            }
            catch (HttpRequestException)
            {
                // ignore...
            }
            catch (Exception ex)
            {
                // Socket and HTTP failures are caught above and never reach OnLoadError.
                OnLoadError(ex, PageNumber);
                if (ex is not (TaskCanceledException or AuthenticationException))
                    ToastUtil.Toast(ex.Message);
            }

            // Reached on success and on every caught error, so the refresh indicator is always
            // turned off.
            if (IsRefreshing)
                await EndRefreshing();
        }

        /// <summary>
        /// 加载出错时的回调
        /// </summary>
        /// <param name="exception">异常</param>
        /// <param name="pageNumber">页码</param>
        protected virtual void OnLoadError(Exception exception, int pageNumber)
        {
        }

        /// <summary>
        /// 加载更多
        /// </summary>
        /// <param name="increasePage">是否增加页數, 微信風格UI-True,快手抖音UI-false</param>
        public virtual async Task LoadMoreAsync(bool increasePage)
        {
            // The base class gives no guard against overlapping loads.
            await LoadMoreInnerAsync(increasePage);
        }

        /// <summary>
        /// 集合加載完成
        /// </summary>
        /// <returns></returns>
        protected virtual Task LoadCompleteAsync(List<TItem> result, int pageNumber, CancellationToken cancellationToken = default)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// 加載更多內部邏輯
        /// </summary>
        /// <param name="increasePage"></param>
        /// <returns></returns>
        protected async Task LoadMoreInnerAsync(bool increasePage)
        {
            try
            {
                if (increasePage)
                    PageNumber += 1;

                // Reuses the token of the current refresh, so a new refresh cancels load more as
                // well. Before the first refresh the source is null; that throws here, and the
                // catch turns it into FAIL.
                var result = await LoadDataAsync(PageNumber, _uniqueRequestTokenSource.Token);

                var conventResults = await Convertor(result);

                // 集合加載完成
                await LoadCompleteAsync(conventResults, PageNumber, _uniqueRequestTokenSource.Token);

                // LoadCompleteAsync runs before the items are added here, while refresh does it in
                // the opposite order.
                ItemsSource.AddRange(conventResults, NotifyCollectionChangedAction.Add);
                LoadMoreStatus = HasMore(result) ? LoadMoreStatus.IDLE : LoadMoreStatus.END;
            }
            catch (Exception ex)
            {
                // FAIL shows the retry button; its tap sets RELOADING, which asks for the page again.
                LoadMoreStatus = LoadMoreStatus.FAIL;
                OnLoadError(ex, PageNumber);
            }
        }

        /// <summary>
        /// 处理是否还有更多
        /// 默認使用基類規定用PageSize來判斷
        /// 如果想要更多自定義，可以重寫這個方法
        /// <code>return result.Data.RecordCount > result.Data.PageNumber * result.Data.PageSize;</code>
        /// </summary>
        /// <param name="result">請求頁數據結果</param>
        /// <returns>布爾值: 是否還有更多</returns>
        protected virtual bool HasMore(IEnumerable<TModel> result)
        {
            // A full page means there may be more. For example, with a page size of 20, 20 items
            // gives true and 19 gives false; an exactly empty last page costs one more request.
            return result.Count() >= PageSize;
        }

        public Task BeginRefreshing()
        {
            return MainThread.InvokeOnMainThreadAsync<bool>(() => IsRefreshing = true);
        }

        public Task EndRefreshing()
        {
            return MainThread.InvokeOnMainThreadAsync<bool>(() => IsRefreshing = false);
        }

        public virtual void OnDestroy()
        {
            _uniqueRequestTokenSource?.Cancel();
        }
    }

    /// <summary>
    /// 分頁下拉集合基類
    /// </summary>
    /// <typeparam name="Data">數據類型</typeparam>
    public abstract class BaseListPagingViewModel<Data> : BaseListPagingViewModel<Data, Data>
    {
        /// <summary>
        /// The item type is the model type, so the convertor hands the same list back unchanged.
        /// </summary>
        protected override Func<List<Data>, Task<List<Data>>> Convertor => Task.FromResult;
    }
}
