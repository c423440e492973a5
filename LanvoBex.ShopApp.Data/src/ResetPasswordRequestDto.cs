namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// Password reset request naming the account by user name and carrying the new password.
    /// </summary>
    public class ResetPasswordRequestDto
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }
        /// <summary>
        /// 新密码
        /// </summary>
        public string NewPassword { get; set; }
    }
}
