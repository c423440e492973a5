namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// Login request; either Username with Password, or PhoneNumber with CaptchaCode for SMS login.
    /// </summary>
    public class TokenRequestDto
    {
        /// <summary>
        /// 用户名；可支持客户编码登录
        /// </summary>
        public string Username { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 验证码；短信验证码登录时使用
        /// </summary>
        public string CaptchaCode { get; set; }
        /// <summary>
        /// 手机号；短信验证码登录时使用
        /// </summary>
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Defaults to true, so a caller that omits the field is treated as a store login.
        /// </summary>
        public bool IsShopLogin { get; set; } = true;
        public string PlatformUUId { get; set; }
    }
}
