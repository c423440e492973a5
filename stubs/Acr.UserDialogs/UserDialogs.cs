// Stand-in for Acr.UserDialogs.UserDialogs. With no phone screen the dialogs are shown on the
// console: each one is written as a line; a confirm dialog waits for the user's answer, one line on
// standard input ("y" or the OK text means OK; anything else, or no input at all, means cancel).
namespace Acr.UserDialogs;

public class UserDialogs : IUserDialogs
{
    static readonly Lazy<IUserDialogs> _instance = new(() => new UserDialogs());

    readonly object _sync = new();
    string _loading;

    public static IUserDialogs Instance => _instance.Value;

    public void ShowLoading(string title = null)
    {
        lock (_sync)
        {
            _loading = title ?? string.Empty;
        }
        Console.WriteLine($"[Loading] {title}");
    }

    public void HideLoading()
    {
        lock (_sync)
        {
            // Hiding twice, or with nothing shown, does nothing.
            if (_loading is null)
            {
                return;
            }
            _loading = null;
        }
        Console.WriteLine("[Loading] done");
    }

    public IDisposable Alert(string message, string title = null, string okText = null)
    {
        WriteDialog("Alert", message, title);
        return new Dismissal();
    }

    public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
    {
        WriteDialog("Alert", message, title);
        return Task.CompletedTask;
    }

    public async Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
    {
        okText ??= "OK";
        cancelText ??= "Cancel";
        WriteDialog("Confirm", $"{message} [{okText}/{cancelText}]", title);
        var answer = await Console.In.ReadLineAsync(cancelToken ?? CancellationToken.None);
        answer = answer?.Trim();
        return string.Equals(answer, okText, StringComparison.OrdinalIgnoreCase) || string.Equals(answer, "y", StringComparison.OrdinalIgnoreCase);
    }

    public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
    {
        Console.WriteLine($"[Toast] {title}");
        return new Dismissal();
    }

    static void WriteDialog(string kind, string message, string title)
    {
        Console.WriteLine(string.IsNullOrEmpty(title) ? $"[{kind}] {message}" : $"[{kind}] {title}: {message}");
    }

    sealed class Dismissal : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
