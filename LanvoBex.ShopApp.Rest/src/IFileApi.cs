using System.Threading;

using LanvoBex.ShopApp.Data.Common;

using Refit;

namespace LanvoBex.ShopApp.Rest
{
    /// <summary>
    /// 文件相关
    /// </summary>
    [Headers("Authorization: Bearer")]
    public interface IFileApi
    {
        /// <summary>
        /// 图片上传
        /// </summary>
        /// <param name="file"></param>
        /// <param name="s"></param>
        /// <param name="m"></param>
        /// <param name="l"></param>
        /// <param name="cancellationToken"></param>
        [Multipart]
        [Post("/api/v1/baseData/upload/image")]
        Task<ApiResponse<UploadImageResultDto?>> UploadImagesAsync(FileInfoPart file, bool s, bool m, bool l, CancellationToken cancellationToken);

        /// <summary>
        /// 图片上传(头像用)
        /// </summary>
        /// <param name="file"></param>
        /// <param name="cancellationToken"></param>
        [Multipart]
        [Post("/api/v1/baseData/upload/image/customer")]
        Task<ApiResponse<UploadImageResultDto?>> UploadCustomerImagesAsync(FileInfoPart file, CancellationToken cancellationToken);
    }
}
