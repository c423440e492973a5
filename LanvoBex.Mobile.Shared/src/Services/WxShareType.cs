namespace LanvoBex.Mobile.Shared.Services
{
    /// <summary>
    /// 微信分享场景
    /// </summary>
    public enum WxShareType
    {
        /// <summary>
        /// 好友会话
        /// </summary>
        Session = 0,

        /// <summary>
        /// 朋友圈
        /// </summary>
        Timeline = 1
    }
}
