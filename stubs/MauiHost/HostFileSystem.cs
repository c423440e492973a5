// Stand-in: the phone's app folders. AppData and Cache live under the folder MauiHost.Install
// chose; the app package's files are the files beside the app's assemblies.
namespace LanvoBex.MauiHost;

sealed class HostFileSystem : IFileSystem
{
    public HostFileSystem(string root)
    {
        AppDataDirectory = Directory.CreateDirectory(Path.Combine(root, "AppData")).FullName;
        CacheDirectory = Directory.CreateDirectory(Path.Combine(root, "Cache")).FullName;
    }

    public string CacheDirectory { get; }

    public string AppDataDirectory { get; }

    public Task<Stream> OpenAppPackageFileAsync(string filename) =>
        Task.FromResult<Stream>(File.OpenRead(PackagePath(filename)));

    public Task<bool> AppPackageFileExistsAsync(string filename) =>
        Task.FromResult(File.Exists(PackagePath(filename)));

    static string PackagePath(string filename) => Path.Combine(AppContext.BaseDirectory, filename);
}
