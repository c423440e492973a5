/*
 * Loads the ten best-selling products and exposes them as a bindable list, with each item carrying
 * the actions its view invokes. Construction runs the initialize command, which fetches only while
 * the list is empty; the refresh command always refetches. A one-slot semaphore keeps loads from
 * overlapping, and DataLoaded fires after a successful fetch replaces the items.
 */
using AutoMapper;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.ViewModels;
using System.Collections.Specialized;
using System.Windows.Input;

namespace LanvoBex.ShopApp.Views;

/// <summary>
/// 热销商品数据提供者
/// </summary>
public class ProductSuggestionProvider
{
    private readonly IProductService _service = ServiceLocator.GetService<IProductService>();
    private readonly IMapper _mapper = ServiceLocator.GetService<IMapper>();
    private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);

    public event EventHandler DataLoaded;

    public ObservableRangeCollection<ProductItemDataModel> Items { get; } = new ObservableRangeCollection<ProductItemDataModel>();

    public ProductSuggestionProvider()
    {
        InitializeCommand.Execute(null);
    }

    public ICommand InitializeCommand => new AsyncRelayCommand(() => LoadAsync(false));

    public ICommand RefreshCommand => new AsyncRelayCommand(() => LoadAsync(true));

    public static ProductSuggestionProvider Default => Singleton.GetOrCreate<ProductSuggestionProvider>();

    internal async Task LoadAsync(bool reload)
    {
        // A load already in progress makes this call return at once rather than queue behind it;
        // this return sits outside the try, so no release happens for a slot never taken.
        if (_semaphoreSlim.CurrentCount < 1)
        {
            return;
        }

        try
        {
            await _semaphoreSlim.WaitAsync();
            // Without reload, an already filled list is kept, so repeated initialization costs no
            // request.
            if (Items.Any() && !reload)
            {
                return;
            }

            var query = new ProductQueryDto()
            {
                QueryType = ProductQueryType.Sales,
                IsShowCollect = true,
                IncludeInCartCount = false,
            };

            // Asks for page 1, ten items, sorted by the "sales" field in descending order.
            await _service.SearchProductAsync(query, "sales", SortType.Desc, page: 1, size: 10)
                .Subscribe(result =>
                {
                    // Clearing first makes each result replace the list instead of appending to
                    // it.
                    Items.Clear();
                    var list = _mapper.Map<List<ProductItemDataModel>>(result);
                    foreach (var item in list)
                    {
                        // Items call back into this provider for navigation, buying and
                        // collecting.
                        item.GotoDetailDelegate = GotoDetailAsync;
                        item.AddToCartDelegate = AddToCartAsync;
                        item.CollectDelegate = ToggleCollectAsync;
                    }
                    Items.AddRange(list, NotifyCollectionChangedAction.Add);

                    DataLoaded?.Invoke(this, EventArgs.Empty);
                })
                .Catch(exception =>
                {
                    // On failure the error is tracked, the existing items stay as they were and
                    // DataLoaded is not raised.
                    exception.Track();
                });
        }
        finally
        {
            _semaphoreSlim.Release();
        }
    }

    /// <summary>
    /// 跳转到详情页
    /// </summary>
    private async Task GotoDetailAsync(ProductItemDataModel model)
    {
        // The detail page receives the product id under the key ParamProductId.
        await RouterHelper.GotoAsync<ProductDetailPage>(null, true, new Dictionary<string, object>
        {
            ["ParamProductId"] = model.Id
        });
    }

    /// <summary>
    /// 加入购物车
    /// </summary>
    private async Task AddToCartAsync(ProductItemDataModel model)
    {
        await NavigationHelper.PushPopupAsync<ProductBuyPage>(() =>
        {
            var page = new ProductBuyPage(model);
            return page;
        });
    }

    /// <summary>
    /// 收藏
    /// </summary>
    private async Task<bool> ToggleCollectAsync(ProductItemDataModel model)
    {
        var ret = await _service.CollectProductAsync(model.Id);
        // After the collect call, the shared common view model is refreshed; the service's result
        // is returned to the item.
        ProductCommonViewModel.Default.RefreshCommand.Execute(null);
        return ret;
    }
}
