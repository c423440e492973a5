// Stand-in: the phone's clipboard. It keeps the text put on it while the app runs.
namespace LanvoBex.MauiHost;

sealed class HostClipboard : IClipboard
{
    string _text;

    public bool HasText => !string.IsNullOrEmpty(_text);

    public event EventHandler<EventArgs> ClipboardContentChanged;

    public Task SetTextAsync(string text)
    {
        _text = text;
        ClipboardContentChanged?.Invoke(this, EventArgs.Empty);
        return Task.CompletedTask;
    }

    public Task<string> GetTextAsync() => Task.FromResult(_text);
}
