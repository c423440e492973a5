using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;

namespace LanvoBex.ShopApp.ViewModels.NotificationMessage;

/// <summary>
/// 消息详情: one notice, loaded by the id passed under "id" when the page is opened.
/// </summary>
public partial class MessageDetialViewModel : RouterViewModel, IQueryAttributable
{
    private readonly INoticeService _noticeService = ServiceLocator.GetService<INoticeService>();

    [ObservableProperty]
    private string _title;

    [ObservableProperty]
    private DateTime _createTime;

    [ObservableProperty]
    private string _content;

    public ICommand GobackCommand => new AsyncRelayCommand(() => RouterHelper.GotoAsync(".."));

    /// <summary>
    /// Takes the id as a long or as text.
    /// </summary>
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("id", out var value) && long.TryParse(value?.ToString(), out var id) && id > 0)
        {
            GetMessageDetail(id);
        }
    }

    /// <summary>
    /// Reading a notice marks it read on the server, so the unread badge is read again after it
    /// loads.
    /// </summary>
    private void GetMessageDetail(long id)
    {
        _noticeService.GetMessageDetail(id)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe(message =>
                {
                    if (message == null)
                    {
                        return;
                    }
                    Title = message.Title;
                    CreateTime = message.CreateTime;
                    Content = message.Content;
                    NoticeCommonViewModel.Default.RefreshCommand.Execute(null);
                },
                exception => ToastUtil.Toast(exception.ConvertToMessage()));
    }
}
