namespace LanvoBex.ShopApp.Data.NotificationMessage
{
    /// <summary>
    /// 消息通知
    /// </summary>
    public class MessageItemDto
    {
    }
}
