using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;

namespace LanvoBex.ShopApp.Services;

/// <summary>
/// Product catalogue, search, detail, favourites and stock visibility.
/// </summary>
public interface IProductService : IBaseService
{
    /// <summary>
    /// 异步获取指定产品类目
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<List<ProductCategoryDto>> GetCategoriesAsync(ProductCategoryQueryDto condition, CancellationToken cancellationToken = default);

    /// <summary>
    /// 根据类目级别及父级类型获取类目
    /// </summary>
    /// <param name="hierarchy"></param>
    /// <param name="parentId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<List<ProductCategoryDto>> GetCategoriesAsync(int hierarchy, long parentId, CancellationToken cancellationToken = default);

    /// <summary>
    /// 搜索商品
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="sortField"></param>
    /// <param name="sortType"></param>
    /// <param name="page"></param>
    /// <param name="size"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<List<ProductItemDto>> SearchProductAsync(ProductQueryDto condition, string sortField, SortType sortType, int page, int size = 10, CancellationToken cancellationToken = default);

    /// <summary>
    /// Same search, but paging and sorting come from a QueryPaginate.
    /// </summary>
    Task<List<ProductItemDto>> SearchProductAsync(ProductQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取商品详细
    /// </summary>
    /// <param name="id">id</param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<ProductDetailDto> GetProductDetailAsync(long id, CancellationToken cancellationToken = default);

    /// <summary>
    /// 商品收藏/取消收藏
    /// </summary>
    /// <param name="id">商品ID</param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<bool> CollectProductAsync(long id, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes no cancellation token, so the request cannot be cancelled by the caller.
    /// </summary>
    Task<List<ProductItemDto>> GetSuggestionProductsAsync();

    /// <summary>
    /// Observable counterpart of GetProductDetailAsync; the detail may be null.
    /// </summary>
    IObservable<ProductDetailDto?> GetProductDetailObservable(long id);

    /// <summary>
    /// 获取商品收藏数量
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<int> GetCollectedCountAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Both stock visibility methods report whether stock figures may be shown; the observable form
    /// also takes a token.
    /// </summary>
    IObservable<bool> GetIsStockVisibleObservable(CancellationToken cancellationToken = default);

    Task<bool> GetIsStockVisibleAsync(CancellationToken cancellationToken = default);
}
