using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.NotificationMessage;

using Refit;

namespace LanvoBex.ShopApp.Rest
{
    /// <summary>
    /// 通知相关
    /// </summary>
    [Headers("Authorization: Bearer")]
    public interface INoticeApi
    {
        /// <summary>
        /// 获取未读消息数
        /// </summary>
        [Get("/api/v1/message/readStatus")]
        Task<ApiResponse<int>> GetNoticeUnreadCountAsync();

        /// <summary>
        /// 消息通知清单
        /// </summary>
        [Get("/api/v1/message/notice")]
        Task<ApiResponse<List<MessageItemDto>?>> GetNoticeListAsync(QueryPaginate page);

        /// <summary>
        /// 删除已读消息
        /// </summary>
        /// <param name="id"></param>
        [Get("/api/v1/message/del")]
        Task<ApiResponse<bool>> DeleteNoticeAsync(long id);

        /// <summary>
        /// 设为已读状态
        /// </summary>
        [Get("/api/v1/message/setRead")]
        Task<ApiResponse<bool>> SetNoticesReadAsync();

        /// <summary>
        /// 消息通知详情
        /// </summary>
        /// <param name="id"></param>
        [Get("/api/v1/message/notice/{id}")]
        Task<ApiResponse<MessageItemDto?>> NoticeDetailAsync(long id);
    }
}
