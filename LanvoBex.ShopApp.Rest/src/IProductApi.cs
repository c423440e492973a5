using System.Threading;

using LanvoBex.ShopApp.Data;

using Refit;

namespace LanvoBex.ShopApp.Rest
{
    /// <summary>
    /// 商品相关
    /// </summary>
    [Headers("Authorization: Bearer")]
    public interface IProductApi
    {
        /// <summary>
        /// 获取所有分类，包括一级、二级、三级分类
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="paginate"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/product/categories/all")]
        Task<ApiResponse<List<ProductCategoryDto>?>> GetCategoriesAsync(ProductCategoryQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken);

        /// <summary>
        /// 搜索产品
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="paginate"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/product/items/search")]
        Task<ApiResponse<List<ProductItemDto>?>> SearchProductAsync(ProductQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken);

        /// <summary>
        /// 商品收藏
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/product/collections/{id}")]
        Task<ApiResponse<bool>> CollectProductAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// 获取产品详情
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/product/items/{id}")]
        Task<ApiResponse<ProductDetailDto?>> GetProductDetailAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// 获取产品收藏个数
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/product/collections/count")]
        Task<ApiResponse<int>> GetCollectedCountAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 商品是否激活库存展示
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/status/checkProductStockStatus")]
        Task<ApiResponse<bool>> GetIsStockVisibleAsync(CancellationToken cancellationToken);
    }
}
