/*
 * Uploads a local photo through the file service and stores the returned name as the photo's
 * remote key, then emits that same photo model once the upload finishes.
 */
using LanvoBex.ShopApp.Data.Common;
using LanvoBex.ShopApp.Models.General;
using LanvoBex.ShopApp.Services;

using System;
using System.Linq;
using System.Reactive.Linq;

namespace LanvoBex.ShopApp.Extensions
{
    public static class PhotoModelExtension
    {
        /// <summary>
        /// 图片上传
        /// </summary>
        public static IObservable<PhotoModel> Upload(this PhotoModel photoModel)
        {
            var service = ServiceLocator.GetService<IFileService>(false);
            // A photo already marked as remote is filtered out, so the sequence completes without
            // emitting anything.
            return Observable.Start(() => photoModel)
                .Where(model => !model.IsRemote)
                .SelectMany(model => service.UploadImageObservable(photoModel.FullPath))
                .Do(r =>
                {
                    photoModel.RemoteKey = r.Name;
                })
                .Select(r => photoModel);
        }
    }
}
