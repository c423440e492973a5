namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 应用程序恢复消息
    /// </summary>
    public class AppResumedMessage
    {
    }
}
