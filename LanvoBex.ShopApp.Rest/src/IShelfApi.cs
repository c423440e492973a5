using System.Threading;

using LanvoBex.ShopApp.Data;

using Refit;

namespace LanvoBex.ShopApp.Rest
{
    /// <summary>
    /// 云货架相关
    /// </summary>
    [Headers("Authorization: Bearer")]
    public interface IShelfApi
    {
        /// <summary>
        /// 获取云货架模型
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/shelf/skeleton")]
        Task<ApiResponse<ShelfSkeletonInfoDto>> GetShelfSkeletonAsync(CancellationToken cancellationToken);
    }
}
