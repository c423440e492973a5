// Stand-in: the phone's media picker. This machine has no camera; its gallery is the file system: a
// photo is picked by typing a picture file's path on the console (one line on standard input; an
// empty line, a missing file or no input at all means the user backed out).
namespace LanvoBex.MauiHost;

sealed class HostMediaPicker : IMediaPicker
{
    public bool IsCaptureSupported => false;

    public async Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null)
    {
        Console.WriteLine("[MediaPicker] 图库: 图片文件路径?");
        var path = (await Console.In.ReadLineAsync())?.Trim();
        return File.Exists(path) ? new FileResult(Path.GetFullPath(path)) : null;
    }

    // No camera, and the app picks neither several photos nor videos.
    public Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException();

    public Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException();

    public Task<List<FileResult>> PickPhotosAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException();

    public Task<FileResult> PickVideoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException();

    public Task<List<FileResult>> PickVideosAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException();
}
