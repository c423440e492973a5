namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 授权更改变动类型
    /// </summary>
    public enum AuthenticationChangedType
    {
        /// <summary>
        /// 登录
        /// </summary>
        Login,
        /// <summary>
        /// 退出
        /// </summary>
        Logout,
        /// <summary>
        /// 刷新令牌
        /// </summary>
        Refresh
    }

    /// <summary>
    /// 授权更改变动消息
    /// </summary>
    public class AuthenticationChangedMessage
    {
        public AuthenticationChangedMessage(AuthenticationChangedType type) => Type = type;

        public AuthenticationChangedType Type { get; }

        public long UserId { get; set; }
    }
}
