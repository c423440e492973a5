/*
 * Implements the cart operations over IShoppingCartApi. Each method builds a query or update DTO,
 * awaits the API and takes the payload from EnsureSuccess. The single-item overloads build a
 * one-element request and delegate to the collection overloads, so each kind of call goes through
 * one path. The in-cart count methods group the returned items and sum their quantities.
 */
using Refit;

using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.ShoppingCart;
using LanvoBex.ShopApp.Rest;

namespace LanvoBex.ShopApp.Services;

public class ShoppingCartService : IShoppingCartService
{
    private readonly IShoppingCartApi _cartApi;

    public ShoppingCartService(IShoppingCartApi cartApi)
    {
        _cartApi = cartApi;
    }

    /// <summary>
    /// Builds one ShoppingCartUpdateDto with the quantity as FinalQuantity and reuses the
    /// collection overload, so both overloads share the same API call and check.
    /// </summary>
    public Task<Guid> UpdateShoppingCartAsync(long productId, long unitId, int quantity, Guid requestId,
        CancellationToken cancellationToken = default)
    {
        var dto = new ShoppingCartUpdateDto
        {
            ProductId = productId,
            UnitId = unitId,
            FinalQuantity = quantity
        };

        //调用下面的方法，它来统一调用修改的方法
        return UpdateShoppingCartAsync(new[] { dto }, requestId, cancellationToken);
    }

    /// <summary>
    /// requestId never reaches the API; it is handed back once EnsureSuccess has returned, so the
    /// caller can tie this completion to the request it issued.
    /// </summary>
    public async Task<Guid> UpdateShoppingCartAsync(IEnumerable<ShoppingCartUpdateDto> items, Guid requestId,
        CancellationToken cancellationToken = default)
    {
        ApiResponse<List<ShopShoppingCartUpdateResultDto>?> response = await _cartApi
            .UpdateShoppingCartItemAsync(items, cancellationToken);

        response.EnsureSuccess();

        //返回一个成功提交的请求id
        return requestId;
    }

    public Task<List<ShoppingCartItemDto>> GetShoppingCartItemsAsync(CancellationToken cancellationToken = default)
    {
        return GetShoppingCartItemsAsync(new ShoppingCartQueryDto(), cancellationToken);
    }

    /// <summary>
    /// Filters by a single product by placing its id in a new ProductIds list.
    /// </summary>
    public Task<List<ShoppingCartItemDto>> GetShoppingCartItemsAsync(long productId,
        CancellationToken cancellationToken = default)
    {
        var condition = new ShoppingCartQueryDto
        {
            ProductIds = new() { productId }
        };

        return GetShoppingCartItemsAsync(condition, cancellationToken);
    }

    /// <summary>
    /// Requests QueryPaginate.Maximum as the page and returns only that page's Items, dropping the
    /// paging data.
    /// </summary>
    public async Task<List<ShoppingCartItemDto>> GetShoppingCartItemsAsync(ShoppingCartQueryDto condition,
        CancellationToken cancellationToken = default)
    {
        //从api中商城商品的列表
        ApiResponse<PagedResultDto<ShoppingCartItemDto>?> response = await _cartApi
            .GetShoppingCartItemsAsync(condition, QueryPaginate.Maximum, cancellationToken);

        PagedResultDto<ShoppingCartItemDto> result = response.EnsureSuccess();

        return result.Items;
    }

    /// <summary>
    /// An empty condition sets no product filter on the count.
    /// </summary>
    public async Task<int> GetProductCountAsync(CancellationToken cancellationToken = default)
    {
        var condition = new ShoppingCartQueryDto();

        ApiResponse<int> response = await _cartApi
            .GetShoppingCartCountAsync(condition, cancellationToken);

        return response.EnsureSuccess();
    }

    public async Task<bool> CleanupShoppingCartAsync(CancellationToken cancellationToken = default)
    {
        ApiResponse<bool> response = await _cartApi
            .CleanupShoppingCartAsync(cancellationToken);

        return response.EnsureSuccess();
    }

    public async Task<bool> DeleteShoppingCartAsync(long id, CancellationToken cancellationToken = default)
    {
        ApiResponse<bool> response = await _cartApi
            .DeleteShoppingCartItemAsync(id, cancellationToken);

        return response.EnsureSuccess();
    }

    public async Task<ShoppingCartCalculateResultDto> CalculateShoppingCartAmountAsync(IEnumerable<long> ids, CancellationToken cancellationToken = default)
    {
        // An empty selection returns a default result without calling the API, while
        // CheckShoppingCartAsync treats the same case as an error.
        if (!ids.Any())
        {
            return new ShoppingCartCalculateResultDto();
        }

        ApiResponse<ShoppingCartCalculateResultDto?> response = await _cartApi
            .CalculateAmountAsync(ids, cancellationToken);
        ShoppingCartCalculateResultDto result = response.EnsureSuccess()!;

        return result;
    }

    public async Task<ShoppingCartCheckResultDto> CheckShoppingCartAsync(IEnumerable<long> ids, CancellationToken cancellationToken = default)
    {
        // When IsNullOrEmpty holds for ids, this throws GartedorA1Exception with a message asking
        // the user to choose products, before any request is sent.
        if (ids.IsNullOrEmpty())
        {
            throw new GartedorA1Exception("请选择下单商品");
        }

        ApiResponse<ShoppingCartCheckResultDto?> response = await _cartApi
            .CheckShoppingCartAsync(ids, cancellationToken);

        return response.EnsureSuccess()!;
    }

    public async Task<Dictionary<long, decimal>> GetInCartCountAsync(long productId, CancellationToken cancellationToken = default)
    {
        var condition = new ShoppingCartQueryDto
        {
            ProductIds = new() { productId },
        };

        // ContinueWith reads task.Result, so a failed or cancelled call reaches the caller as an
        // AggregateException. Example: items for unit 7 with quantities 2 and 1.5 give {7: 3.5}.
        List<ShoppingCartItemDto> list = await _cartApi.GetShoppingCartItemsAsync(condition, QueryPaginate.New(), cancellationToken)
            .ContinueWith(task => task.Result.EnsureSuccess()!.Items);

        // Keys on the unit id alone; quantities of items sharing a unit id are summed.
        return list.GroupBy(t => t.ShopProductUnitId).ToDictionary(g => g.Key, g => g.Sum(t => t.Quantity));
    }
    /// <summary>
    /// Keys join the product id and unit id, so one unit id under two products stays separate; for
    /// example, product 12 unit 3 with quantities 1 and 2 gives "12-3" mapped to 3.
    /// </summary>
    public async Task<Dictionary<string, decimal>> GetInCartCountAsync(IEnumerable<long> productIds, CancellationToken cancellationToken = default)
    {
        var condition = new ShoppingCartQueryDto
        {
            ProductIds = new(),                
        };
        // ProductIds is always created above, so when this step is skipped the condition carries
        // an empty list rather than null.
        if (!productIds.IsNullOrEmpty())
        {
            condition.ProductIds.AddRange(productIds);
        }

        // GroupBy and Select are deferred, so the grouping actually runs at ToDictionary below,
        // after the await. Failures surface the same way as in the single-product overload.
        var list = await _cartApi.GetShoppingCartItemsAsync(condition, QueryPaginate.New(), cancellationToken)
            .ContinueWith(task => task.Result.EnsureSuccess()!.Items
                .GroupBy(t => new { t.ShopProductId, t.ShopProductUnitId })
                .Select(t => new
                {
                    Key = $"{t.Key.ShopProductId}-{t.Key.ShopProductUnitId}",
                    Count = t.Sum(e => e.Quantity),
                }));
        return list.ToDictionary(t => t.Key, t => t.Count);   
    }
}
