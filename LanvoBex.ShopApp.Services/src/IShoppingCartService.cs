using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Orders;

namespace LanvoBex.ShopApp.Services;

/// <summary>
/// Cart contract. Quantities are whole numbers on update but decimals in the in-cart counts.
/// </summary>
public interface IShoppingCartService: IBaseService
{
        /// <summary>
        /// 更新购物车中商品数量
        /// </summary>
        /// <param name="productId">商品id</param>
        /// <param name="unitId">单位id</param>
        /// <param name="quantity">数量</param>
        /// <param name="requestId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<Guid> UpdateShoppingCartAsync(long productId, long unitId, int quantity, Guid requestId, CancellationToken cancellationToken = default);

        /// <summary>
        /// 修改购物车中多个商品
        /// </summary>
        /// <param name="items"></param>
        /// <param name="requestId"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<Guid> UpdateShoppingCartAsync(IEnumerable<ShoppingCartUpdateDto> items, Guid requestId, CancellationToken cancellationToken = default);


    
        /// <summary>
        /// 获取购物车商品列表
        /// </summary>
        /// <returns></returns>
        Task<List<ShoppingCartItemDto>> GetShoppingCartItemsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// 获取购物车指定商品
        /// </summary>
        /// <param name="productId">商品Id</param>
        /// <returns></returns>
        Task<List<ShoppingCartItemDto>> GetShoppingCartItemsAsync(long productId, CancellationToken cancellationToken = default);

        /// <summary>
        /// 获取购物车商品列表
        /// </summary>
        /// <returns></returns>
        Task<List<ShoppingCartItemDto>> GetShoppingCartItemsAsync(ShoppingCartQueryDto condition, CancellationToken cancellationToken = default);

        /// <summary>
        /// 获取购物车总商品数量
        /// </summary>
        /// <returns></returns>
        Task<int> GetProductCountAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// 清空购物车
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<bool> CleanupShoppingCartAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// id identifies a cart line, not a product.
        /// </summary>
        Task<bool> DeleteShoppingCartAsync(long id, CancellationToken cancellationToken = default);

        /// <summary>
        /// 计算商品金额
        /// </summary>
        Task<ShoppingCartCalculateResultDto> CalculateShoppingCartAmountAsync(IEnumerable<long> ids, CancellationToken cancellationToken = default);

        /// <summary>
        /// Throws on an empty or null id list; otherwise it checks the selected lines before an
        /// order is placed.
        /// </summary>
        Task<ShoppingCartCheckResultDto> CheckShoppingCartAsync(IEnumerable<long> ids, CancellationToken cancellationToken = default);

        /// <summary>
        /// 查询购物车内商品数量
        /// </summary>
        /// <param name="productId">商品Id</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns></returns>
        Task<Dictionary<long, decimal>> GetInCartCountAsync(long productId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Keyed "productId-unitId" with quantities summed; null or empty ids apply no product
        /// filter.
        /// </summary>
        Task<Dictionary<string, decimal>> GetInCartCountAsync(IEnumerable<long> productIds, CancellationToken cancellationToken = default);
    
}
