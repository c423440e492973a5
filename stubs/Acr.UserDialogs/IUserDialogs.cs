// Stand-in for Acr.UserDialogs.IUserDialogs: the dialogs the app shows.
namespace Acr.UserDialogs;

public interface IUserDialogs
{
    void ShowLoading(string title = null);

    void HideLoading();

    IDisposable Alert(string message, string title = null, string okText = null);

    Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);

    Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);

    IDisposable Toast(string title, TimeSpan? dismissTimer = null);
}
