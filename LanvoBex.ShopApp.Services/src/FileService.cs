/*
 * Uploads image files through IFileApi, either as awaited tasks or as observables built with
 * TaskToObservable. The path-based methods build a FileInfoPart from the path and its file name.
 * General uploads pass three false flags, while customer images go to a separate endpoint without
 * them.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using LanvoBex.ShopApp.Data.Common;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services.Extensions;
using Refit;

namespace LanvoBex.ShopApp.Services
{
    public class FileService : IFileService, IBaseService
    {
        private readonly IFileApi _api;

        public FileService(IFileApi api)
        {
            _api = api;
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="file">文件路径</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<UploadImageResultDto> UploadImageAsync(string file, CancellationToken cancellationToken = default)
        {
            var fileName = Path.GetFileName(file);
            // FileInfo is built from the path without checking that the file exists. The path's
            // last segment becomes the upload's file name, so a path ending in photo.jpg sends
            // photo.jpg.
            var fileInfo = new FileInfo(file);
            var response = await _api.UploadImagesAsync(new FileInfoPart(fileInfo, fileName), false, false, false, cancellationToken);
            return response.EnsureSuccess();
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="file">文件路径</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<UploadImageResultDto> UploadCustomerImagesAsync(string file, CancellationToken cancellationToken = default)
        {
            var fileName = Path.GetFileName(file);
            var fileInfo = new FileInfo(file);
            var response = await _api.UploadCustomerImagesAsync(new FileInfoPart(fileInfo, fileName), cancellationToken);
            return response.EnsureSuccess();
        }

        /// <summary>
        /// 上传Observable图片
        /// </summary>
        /// <param name="file">文件路径</param>
        /// <returns></returns>
        public IObservable<UploadImageResultDto> UploadImageObservable(string file)
        {
            var fileName = Path.GetFileName(file);
            var fileInfo = new FileInfo(file);
            // The FileInfoPart is created once, when this method runs, so the lambda reuses the
            // same part if it runs more than once. c is the token TaskToObservable supplies, and
            // it is forwarded to the API.
            return this.TaskToObservable(c => _api.UploadImagesAsync(new FileInfoPart(fileInfo, fileName), false, false, false, c));
        }

        /// <summary>
        /// 上传Observable图片
        /// </summary>
        /// <param name="fileInfoPart">Refit文件对象</param>
        /// <returns></returns>
        public IObservable<UploadImageResultDto> UploadImageObservable(FileInfoPart fileInfoPart)
        {
            // The caller's FileInfoPart is sent as given, with the same three false flags as the
            // path-based upload.
            return this.TaskToObservable(c => _api.UploadImagesAsync(fileInfoPart, false, false, false, c));
        }
    }
}
