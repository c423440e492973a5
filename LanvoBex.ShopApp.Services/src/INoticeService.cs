using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.NotificationMessage;

namespace LanvoBex.ShopApp.Services;

/// <summary>
/// 消息中心相关服务
/// </summary>
public interface INoticeService : IBaseService
{
    /// <summary>
    /// 获取未读消息数量
    /// </summary>
    /// <returns></returns>
    Task<int> GetUnreadCountAsync();

    /// <summary>
    /// 获取消息中心列表
    /// </summary>
    /// <param name="page"></param>
    /// <returns></returns>
    Task<List<MessageItemDto>> GetMessageList(QueryPaginate page);

    /// <summary>
    /// 删除消息中心
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    Task<bool> DeleteMessage(long id);

    /// <summary>
    /// 批量设置消息已读
    /// </summary>
    /// <returns></returns>
    Task<bool> SetMessageRead();
    /// <summary>
    /// 获取消息详细
    /// </summary>
    /// <param name="id">id</param>
    /// <returns></returns>
    IObservable<MessageItemDto?> GetMessageDetail(long id);
}
