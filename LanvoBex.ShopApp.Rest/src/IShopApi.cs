using System.Threading;

using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Request.Shops;
using LanvoBex.ShopApp.Data.Shops;

using Refit;

namespace LanvoBex.ShopApp.Rest
{
    /// <summary>
    /// 商城相关
    /// </summary>
    [Headers("Authorization: Bearer")]
    public interface IShopApi
    {
        #region 用户收货地址相关

        /// <summary>
        /// 查询当前用户地址列表
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/shop/queryAddressList")]
        Task<ApiResponse<List<ShopAddressDto>?>> QueryAddressListAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 查询单地址详情(id)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/shop/queryDetailAddressById/{id}")]
        Task<ApiResponse<ShopAddressDetailDto?>> QueryDetailAddressByIdAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// 新增地址
        /// </summary>
        /// <param name="param"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/shop/createAddress")]
        Task<ApiResponse<object?>> CreateAddressAsync(CreateAddressParam param, CancellationToken cancellationToken);

        /// <summary>
        /// 编辑地址
        /// </summary>
        /// <param name="param"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/shop/updateAddress")]
        Task<ApiResponse<object?>> UpdateAddressAsync(UpdateAddressParam param, CancellationToken cancellationToken);
        #endregion

        #region 商城设置相关

        /// <summary>
        /// 获取商城设置详情
        /// </summary>
        [Get("/api/v1/shop/shopInfo")]
        Task<ApiResponse<ShopDto?>> GetShopAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 更新商城设置
        /// </summary>
        /// <param name="updateShopDto">商城对象 DTO 数据传输对象</param>
        [Post("/api/v1/shop/updateShop")]
        Task<ApiResponse<bool>> UpdateShopAsync([Body] UpdateShopDto updateShopDto, CancellationToken cancellationToken);
        #endregion
    }
}
