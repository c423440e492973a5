namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 应用程序发生卡顿恢复消息
    /// </summary>
    public class StuckResumedMessage
    {
    }
}
