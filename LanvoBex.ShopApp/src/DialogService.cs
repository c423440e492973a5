using Acr.UserDialogs;

namespace LanvoBex.ShopApp;

/// <summary>
/// Short-hand for the app's dialogs.
/// </summary>
public static class DialogService
{
    /// <summary>
    /// Shows a message with an OK button.
    /// </summary>
    public static void Alert(string message)
    {
        UserDialogs.Instance.Alert(message);
    }
}
