namespace LanvoBex.ShopApp.Data.NotificationMessage
{
    /// <summary>
    /// 消息通知
    /// </summary>
    public class MessageItemDto
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }
    }
}
