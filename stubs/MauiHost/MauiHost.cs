// Stand-in: the phone platform's part of MAUI that plain net10.0 lacks. Install() gives MAUI a main
// thread with a dispatcher, and Preferences, SecureStorage, FileSystem, Vibration, Clipboard, PhoneDialer,
// MediaPicker and MainThread implementations, put where MAUI looks for them.
using System.Reflection;
using Microsoft.Maui.Dispatching;

namespace LanvoBex.MauiHost;

public static class MauiHost
{
    /// <summary>Setting (environment variable) naming the folder that holds AppData and Cache.</summary>
    public const string AppDataSetting = "LANVOBEX_APP_DATA";

    static readonly object Gate = new();

    /// <summary>Raised for an exception that escapes work on the main thread.</summary>
    public static event Action<Exception> UnhandledException;
    static HostDispatcher _dispatcher;

    /// <summary>
    /// Installs the platform services. The app folder is the one the setting names, else a new
    /// temporary folder (a freshly installed app). Calling it again re-reads the setting.
    /// </summary>
    public static void Install()
    {
        lock (Gate)
        {
            if (_dispatcher == null)
            {
                _dispatcher = new HostDispatcher();
                DispatcherProvider.SetCurrent(new HostDispatcherProvider(_dispatcher));
                Call(typeof(MainThread), "SetCustomImplementation",
                    new Func<bool>(() => !_dispatcher.IsDispatchRequired),
                    new Action<Action>(action => _dispatcher.Dispatch(action)));
            }

            var root = Environment.GetEnvironmentVariable(AppDataSetting);
            if (string.IsNullOrWhiteSpace(root))
                root = Directory.CreateTempSubdirectory("lanvobex-app-").FullName;

            var fileSystem = new HostFileSystem(root);
            Call(typeof(FileSystem), "SetCurrent", fileSystem);
            Call(typeof(Preferences), "SetDefault", new HostPreferences(Path.Combine(fileSystem.AppDataDirectory, "preferences.json")));
            Call(typeof(SecureStorage), "SetDefault", new HostSecureStorage(Path.Combine(fileSystem.AppDataDirectory, "securestorage")));
            Call(typeof(Vibration), "SetDefault", new HostVibration());
            Call(typeof(Clipboard), "SetDefault", new HostClipboard());
            Call(typeof(PhoneDialer), "SetDefault", new HostPhoneDialer());
            Call(typeof(MediaPicker), "SetDefault", new HostMediaPicker());
        }
    }

    internal static void OnUnhandledException(Exception e) => UnhandledException?.Invoke(e);

    // MAUI keeps these setters internal: on a phone the platform layer calls them.
    static void Call(Type type, string method, params object[] args) =>
        type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(null, args);
}
