// Stand-in: the phone's media picker. This machine has no camera; its gallery is the file system: a
// photo is picked by typing a picture file's path on the console (one line on standard input; an
// empty line, a missing file or no input at all means the user backed out). As on the phone, the app
// gets a copy in its cache, never the user's own file.
namespace LanvoBex.MauiHost;

sealed class HostMediaPicker : IMediaPicker
{
    public bool IsCaptureSupported => false;

    public async Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null)
    {
        Console.WriteLine("[MediaPicker] 图库: 图片文件路径?");
        var path = (await Console.In.ReadLineAsync())?.Trim();
        if (!File.Exists(path))
        {
            return null;
        }
        var copy = Path.Combine(FileSystem.CacheDirectory, Path.GetFileName(path));
        File.Copy(path, copy, true);
        return new FileResult(copy);
    }

    // No camera, and the app picks neither several photos nor videos.
    public Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException();

    public Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException();

    public Task<List<FileResult>> PickPhotosAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException();

    public Task<FileResult> PickVideoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException();

    public Task<List<FileResult>> PickVideosAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException();
}
