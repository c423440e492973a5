namespace LanvoBex.ShopApp.ViewModels;

using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Services;

/// <summary>
/// Shared notice badge. UnreadCount is the number of unread notices on the server.
/// </summary>
public partial class NoticeCommonViewModel : ObservableObject, ICommonViewModel
{
    public static NoticeCommonViewModel Default => Singleton.GetOrCreate<NoticeCommonViewModel>();

    private readonly Lazy<INoticeService> _service = new(() => ServiceLocator.GetService<INoticeService>());

    [ObservableProperty]
    private int _unreadCount;

    public ICommand RefreshCommand => new AsyncRelayCommand(RefreshAsync);

    /// <summary>
    /// For a change of user: the old count is cleared before the new one is read.
    /// </summary>
    public void Reload()
    {
        UnreadCount = 0;
        RefreshCommand.Execute(null);
    }

    private async Task RefreshAsync()
    {
        try
        {
            UnreadCount = await _service.Value.GetUnreadCountAsync();
        }
        catch (Exception e)
        {
            e.Track();
        }
    }
}
