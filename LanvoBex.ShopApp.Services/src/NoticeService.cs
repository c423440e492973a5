/*
 * Wraps INoticeApi for the unread count, a paged message list, deletion, marking all notices read
 * and message detail, unwrapping each response with EnsureSuccess. None of the task methods takes
 * a cancellation token, and the detail is returned as an observable through TaskToObservable.
 */
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.NotificationMessage;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services.Extensions;
using Refit;

namespace LanvoBex.ShopApp.Services
{
    public class NoticeService : INoticeService, IBaseService
    {
        private readonly INoticeApi _api;

        public NoticeService(INoticeApi api)
        {
            _api = api;
        }

        /// <summary>
        /// 获取未读通知数量
        /// </summary>
        /// <returns></returns>
        public async Task<int> GetUnreadCountAsync()
        {
            // The count comes from EnsureSuccess on the finished response; ContinueWith gets no
            // token, so the call cannot be cancelled from here.
            return await _api.GetNoticeUnreadCountAsync().ContinueWith(task =>
            {
                var response = task.Result;
                return response.EnsureSuccess();
            });
        }

        /// <summary>
        /// 获取通知消息列表
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public async Task<List<MessageItemDto>> GetMessageList(QueryPaginate page)
        {
            var response = await _api.GetNoticeListAsync(page);
            var result = response.EnsureSuccess();
            return result;
        }

        /// <summary>
        /// 删除通知
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<bool> DeleteMessage(long id)
        {
            var response = await _api.DeleteNoticeAsync(id);
            var result = response.EnsureSuccess();
            return result;
        }

        /// <summary>
        /// 通知列表所有消息设置为已读
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SetMessageRead()
        {
            // No ids are sent; this one call covers the whole notice list.
            var response = await _api.SetNoticesReadAsync();
            var result = response.EnsureSuccess();
            return result;
        }

        /// <summary>
        /// 查看消息内容详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IObservable<MessageItemDto> GetMessageDetail(long id)
        {
            // The token c supplied by TaskToObservable is not forwarded, since NoticeDetailAsync
            // is called with the id only.
            return this.TaskToObservable(c => _api.NoticeDetailAsync(id));
        }
    }
}
