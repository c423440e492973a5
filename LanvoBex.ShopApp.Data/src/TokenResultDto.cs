namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// Token response. ExpiresIn is an int, so it reads 0 when absent; ErrorDescription is filled
    /// when login fails.
    /// </summary>
    public class TokenResultDto
    {
        /// <summary>
        /// 访问Token 
        /// </summary>
        public string AccessToken { get; set; }
        /// <summary>
        /// 刷新Token
        /// </summary>
        public string RefreshToken { get; set; }
        /// <summary>
        /// 认证Token
        /// </summary>
        public string IdentityToken { get; set; }
        /// <summary>
        /// Token类型
        /// </summary>
        public string TokenType { get; set; }
        /// <summary>
        /// 效期
        /// </summary>
        public int ExpiresIn { get; set; }
        /// <summary>
        /// 错误描述
        /// </summary>
        public string ErrorDescription { get; set; }
        /// <summary>
        /// 是否短信验证码登录
        /// </summary>
        public bool IsSmsLogin { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string PhoneNumber { get; set; }
    }
}
