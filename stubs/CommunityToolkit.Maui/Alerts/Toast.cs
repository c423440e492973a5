// Stand-in for CommunityToolkit.Maui.Alerts.Toast. With no phone screen, a shown toast is written
// as one line to the console, where a person or a test can read it.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Alerts;

public class Toast : IToast
{
    readonly string _text;

    Toast(string text) => _text = text;

    public static IToast Make(string message, ToastDuration duration = ToastDuration.Short, double fontSize = 14)
        => new Toast(message);

    public Task Show(CancellationToken token = default)
    {
        token.ThrowIfCancellationRequested();
        Console.WriteLine($"[Toast] {_text}");
        return Task.CompletedTask;
    }
}
