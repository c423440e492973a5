/*
 * Serves product categories, search results, details and collection data from IProductApi, and
 * uses IShoppingCartApi only to add cart quantities to search results. Category requests for
 * top-level parent 0 are answered partly from fixed lists. Server-backed category, search and
 * collected-count calls run inside a Polly policy that retries on timeout or socket errors. A
 * private lookup groups cart rows by product and unit into a string-keyed dictionary of summed
 * quantities, which the search uses to fill SKU quantities.
 */
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Rest.Extensions;
using LanvoBex.ShopApp.Services.Extensions;
using Polly;
using System.Net.Sockets;
using JetBrains.Annotations;

namespace LanvoBex.ShopApp.Services;

/// <summary>
/// 商品Rest服务实现
/// </summary>
[UsedImplicitly]
public class ProductService : IProductService, IBaseService
{
    private readonly IProductApi _api;
    /// <summary>
    /// Used only by GetInCartCountAsync.
    /// </summary>
    private readonly IShoppingCartApi _shoppingCartApi;

    public ProductService(IProductApi api, IShoppingCartApi shoppingCartApi)
    {
        _api = api;
        _shoppingCartApi = shoppingCartApi;
    }

    /// <summary>
    /// 商品分类
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<List<ProductCategoryDto>> GetCategoriesAsync(ProductCategoryQueryDto condition, CancellationToken cancellationToken = default)
    {
        // Only a top-level request with ParentId 0 can skip the server: hierarchy 2 gets a fixed
        // five-entry list and hierarchy 3 an empty list. Any other hierarchy, or any non-zero
        // parent, falls through to the API call.
        if (condition.ParentId == 0)
        {
            switch (condition.Hierarchy)
            {
                case 2:
                    // The fixed entries carry Id 0 followed by -1 down to -4, with Codes All,
                    // Suggest, New, Hot and Frequently.
                    return new List<ProductCategoryDto>
                    {
                        new() { Id = 0, Name = "全部", Code = "All" },
                        new() { Id = -1, Name = "推荐", Code = "Suggest" },
                        new() { Id = -2, Name = "新品", Code = "New" },
                        new() { Id = -3, Name = "热销", Code = "Hot" },
                        new() { Id = -4, Name = "我常买", Code = "Frequently" }
                    };
                case 3:
                    return new List<ProductCategoryDto>();
            }
        }

        return await Policy.Handle<TimeoutException>().Or<SocketException>()
            .RetryAsync(3)
            .ExecuteAsync(async () =>
            {
                var response = await _api.GetCategoriesAsync(condition, QueryPaginate.Maximum, cancellationToken);
                var result = response.EnsureSuccess();
                // For hierarchies 1 to 3, an All entry with Id 0 and the request's ParentId goes
                // to index 0; any other hierarchy returns the server list unchanged. For example,
                // hierarchy 2 with parent 8 returns the server list with an All entry of ParentId
                // 8 first. Each retry fetches a fresh list, so the entry is inserted only once.
                switch (condition.Hierarchy)
                {
                    case 1:
                        result.Insert(0, new ProductCategoryDto { Id = 0, Code = "All", Name = "全类商品", ParentId = condition.ParentId });
                        break;
                    case 2:
                        result.Insert(0, new ProductCategoryDto { Id = 0, Code = "All", Name = "全部", ParentId = condition.ParentId });
                        break;
                    case 3:
                        result.Insert(0, new ProductCategoryDto { Id = 0, Code = "All", Name = "全部", ParentId = condition.ParentId });
                        break;
                }
                return result;
            });
    }

    /// <summary>
    /// 商品分类
    /// </summary>
    /// <param name="hierarchy"></param>
    /// <param name="parentId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<List<ProductCategoryDto>> GetCategoriesAsync(int hierarchy, long parentId, CancellationToken cancellationToken = default)
    {
        var condition = new ProductCategoryQueryDto
        {
            ParentId = parentId,
            Hierarchy = hierarchy,
            Name = ""
        };
        // Name is sent as an empty string, and the call then takes the same fixed-list and retry
        // path as the condition overload.
        return await GetCategoriesAsync(condition, cancellationToken);
    }

    /// <summary>
    /// 搜索门店商品/商城团购/预售
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="sortField"></param>
    /// <param name="sortType"></param>
    /// <param name="page"></param>
    /// <param name="size"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<List<ProductItemDto?>?> SearchProductAsync(ProductQueryDto condition, string sortField,
        SortType sortType,
        int page,
        int size = 10,
        CancellationToken cancellationToken = default)
    {
        // page goes to Offset and size to Limit as they stand, then the sort is applied before the
        // paginate overload runs the search.
        var paginate = QueryPaginate.New().Offset(page).Limit(size).SortBy(sortField, sortType);
        return SearchProductAsync(condition, paginate, cancellationToken);
    }

    /// <summary>
    /// 搜索商品
    /// 1. 门店商品/即时优惠
    /// 2. 商城商品/团购预售
    /// </summary>
    public async Task<List<ProductItemDto?>?> SearchProductAsync(ProductQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken = default)
    {
        return await Policy.Handle<TimeoutException>().Or<SocketException>()
            .RetryAsync(3)
            .ExecuteAsync(async () =>
            {
                // The cart lookup below runs inside the same retry lambda, so a timeout or socket
                // error from either call repeats the whole search, up to four attempts in total.
                var response = await _api.SearchProductAsync(condition, paginate, cancellationToken);
                var result = response.EnsureSuccess();
                if (condition.IncludeInCartCount)
                {
                    // 查购物车中的单规格商品数量
                    var productIds = result.Where(t => t.Skus.Count == 1).Select(t => t.Id);
                    // productIds is a lazy query over result that covers only products with
                    // exactly one SKU. When none qualify, the cart call is skipped.
                    if (productIds.Any())
                    {
                        var inCartCount = await GetInCartCountAsync(productIds);
                        foreach (var product in result)
                        {
                            // The key must match the productId-unitId format built in
                            // GetInCartCountAsync, and multi-SKU product ids were not in the cart
                            // query. For example, cart rows with quantities 2 and 3 for product
                            // 15, unit 7 give key 15-7 and quantity 5.
                            if (product!.Skus.Count > 0 && inCartCount.TryGetValue(
                                    $"{product.Id}-{product.Skus[0].Id}",
                                    out decimal quantity))
                            {
                                // The cast drops any fraction, so 2.5 becomes 2; a decimal beyond
                                // int range throws OverflowException.
                                product.Skus[0].Quantity = (int)quantity;
                            }
                        }
                    }
                }

                return result;
            });
    }

    /// <summary>
    /// 获取商品详情
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public async Task<ProductDetailDto?> GetProductDetailAsync(long id, CancellationToken cancellationToken = default)
    {
        var response = await _api.GetProductDetailAsync(id, cancellationToken);
        var item = response.EnsureSuccess();
        return item;
    }

    public async Task<bool> CollectProductAsync(long id, CancellationToken cancellationToken = default)
    {
        var response = await _api.CollectProductAsync(id, cancellationToken);
        return response.EnsureSuccess();
    }

    public async Task<List<ProductItemDto?>?> GetSuggestionProductsAsync()
    {
        return null;
    }

    /// <summary>
    /// 获取商品详情
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public IObservable<ProductDetailDto> GetProductDetailObservable(long id)
    {
        return this.TaskToObservable(c => _api.GetProductDetailAsync(id, c));
    }

    /// <summary>
    /// 获取收藏商品数量
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<int> GetCollectedCountAsync(CancellationToken cancellationToken = default)
    {
        return await Policy.Handle<TimeoutException>().Or<SocketException>()
            .RetryAsync(3)
            .ExecuteAsync(async () =>
            {
                var response = await _api.GetCollectedCountAsync(cancellationToken);
                var result = response.EnsureSuccess();
                return result;
            });
    }

    /// <summary>
    /// 获取商品中是否显示门店成员库存
    /// <para>门店成员无权查看收支明细时库存仅显示[充足/紧张/缺货]三种状态</para>
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public IObservable<bool> GetIsStockVisibleObservable(CancellationToken cancellationToken = default)
    {
        // The token from TaskToObservable is discarded (_), so the API call observes only the
        // caller's cancellationToken.
        return this.TaskToObservable(_ => _api.GetIsStockVisibleAsync(cancellationToken));
    }

    /// <summary>
    /// 获取商品中是否显示门店成员库存
    /// <para>门店成员无权查看收支明细时库存仅显示[充足/紧张/缺货]三种状态</para>
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<bool> GetIsStockVisibleAsync(CancellationToken cancellationToken = default)
    {
        // The continuation reads task.Result, so a failed API call makes the returned task fault
        // with an AggregateException. The response is checked with HandleResponse here, not
        // EnsureSuccess.
        return _api.GetIsStockVisibleAsync(cancellationToken).ContinueWith(task=> task.Result.HandleResponse(), cancellationToken);
    }

    /// <summary>
    /// 获取购物车中商品统计数据
    /// </summary>
    /// <param name="productIds"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    private async Task<Dictionary<string, decimal>> GetInCartCountAsync(IEnumerable<long> productIds, CancellationToken cancellationToken = default)
    {
        var condition = new ShoppingCartQueryDto
        {
            ProductIds = productIds.ToList()
        };
        // Cart rows are grouped by product id and unit id, and each group's quantities are summed
        // under a key of the form productId-unitId, which is the format SearchProductAsync looks
        // up. Only the page described by QueryPaginate.New() is read.
        var list = await _shoppingCartApi.GetShoppingCartItemsAsync(condition, QueryPaginate.New(), cancellationToken)
            .ContinueWith(task => task.Result.EnsureSuccess().Items
                .GroupBy(t => new
                {
                    t.ShopProductId, // 商品ID
                    t.ShopProductUnitId
                }).Select(t =>
                    new
                    {
                        Key = $"{t.Key.ShopProductId}-{t.Key.ShopProductUnitId}",
                        Count = t.Sum(e => e.Quantity)
                    }),
            cancellationToken);
        return list.ToDictionary(t => t.Key, t => t.Count);
    }
}
