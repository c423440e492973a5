using System.Threading;

using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.ShoppingCart;

using Refit;

namespace LanvoBex.ShopApp.Rest
{
    /// <summary>
    /// 购物车相关
    /// </summary>
    [Headers("Authorization: Bearer")]
    public interface IShoppingCartApi
    {
        /// <summary>
        /// 合计金额
        /// </summary>
        /// <param name="ids">购物车id集合</param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/shoppingCart/calculateAmount")]
        Task<ApiResponse<ShoppingCartCalculateResultDto?>> CalculateAmountAsync(IEnumerable<long> ids, CancellationToken cancellationToken);

        /// <summary>
        /// 清空购物车
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/shoppingCart/cleanup")]
        Task<ApiResponse<bool>> CleanupShoppingCartAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 移除购物车
        /// </summary>
        /// <param name="id">购物车项ID</param>
        /// <param name="cancellationToken"></param>
        [Delete("/api/v1/shoppingCart/remove/{id}")]
        Task<ApiResponse<bool>> DeleteShoppingCartItemAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// 购物车清单
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="paginate"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/shoppingCart/list")]
        Task<ApiResponse<PagedResultDto<ShoppingCartItemDto>?>> GetShoppingCartItemsAsync(ShoppingCartQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken);

        /// <summary>
        /// 购物车数量
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/shoppingCart/count")]
        Task<ApiResponse<int>> GetShoppingCartCountAsync(ShoppingCartQueryDto condition, CancellationToken cancellationToken);

        /// <summary>
        /// 更新购物车项
        /// </summary>
        /// <param name="request">请求</param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/shoppingCart/update")]
        Task<ApiResponse<List<ShopShoppingCartUpdateResultDto>>> UpdateShoppingCartItemAsync(IEnumerable<ShoppingCartUpdateDto> request, CancellationToken cancellationToken);

        /// <summary>
        /// 检测是否货量满足条件
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/shoppingCart/check")]
        Task<ApiResponse<ShoppingCartCheckResultDto?>> CheckShoppingCartAsync(IEnumerable<long> ids, CancellationToken cancellationToken);
    }
}
