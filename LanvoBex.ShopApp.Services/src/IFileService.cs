/*
 * Declares image uploads, as tasks and as observables, that take a string file argument; one
 * observable overload takes a Refit FileInfoPart instead.
 */
using LanvoBex.ShopApp.Data.Common;
using Refit;

namespace LanvoBex.ShopApp.Services;

public interface IFileService : IBaseService
{
    Task<UploadImageResultDto> UploadImageAsync(string file, CancellationToken cancellationToken = default);
    Task<UploadImageResultDto> UploadCustomerImagesAsync(string file, CancellationToken cancellationToken = default);

    IObservable<UploadImageResultDto?> UploadImageObservable(string file);

    IObservable<UploadImageResultDto?> UploadImageObservable(FileInfoPart fileInfoPart);
}
