using System.Threading;

using LanvoBex.ShopApp.Data;

using Refit;

using System.Threading.Tasks;

namespace LanvoBex.ShopApp.Rest
{
    /// <summary>
    /// Sends and checks SMS or email verification codes. Through Refit, the interface-level Bearer
    /// header applies to every method here, so the token source configured for the client is
    /// consulted even on calls that also pass a separate requestToken. The two
    /// CheckVerificationCodeAsync overloads differ only in parameters: the one with username,
    /// token, isSendEmail and requestToken posts to the email route, and the one with phone and
    /// captchaCode posts to the message route.
    /// </summary>
    [Headers("Authorization: Bearer")]
    public interface INotificationApi
    {
        /// <summary>
        /// 覆盖原验证码重新发送短信验证码
        /// </summary>
        /// <param name="phone">手机号</param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/notification/sms-verify-code/{phone}")]
        Task<ApiResponse<bool>> SendSmsVerifyCodeAsync(string phone, CancellationToken cancellationToken);

        /// <summary>
        /// 覆盖原验证码重新发送短信验证码
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="isSendEmail">发送类型(如果传入邮箱,则此参数为TRUE,传入手机号则为FALSE)</param>
        /// <param name="requestToken">请求token</param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/notification/verification-code/{username}")]
        Task<ApiResponse<object>> SendVerificationCodeAsync(string username, bool isSendEmail, string requestToken, CancellationToken cancellationToken);

        /// <summary>
        /// 发送验证码验证
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="token">验证码</param>
        /// <param name="isSendEmail">发送类型(如果传入邮箱,则此参数为TRUE,传入手机号则为FALSE)</param>
        /// <param name="requestToken">请求token</param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/notification/send-email-code/{username}/{token}/{isSendEmail}")]
        Task<ApiResponse<object>> CheckVerificationCodeAsync(string username, string token, bool isSendEmail, string requestToken, CancellationToken cancellationToken);

        /// <summary>
        /// 发送短信验证
        /// </summary>
        /// <param name="phone">手机号</param>
        /// <param name="captchaCode">验证码</param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/notification/send-message-code/{phone}/{captchaCode}")]
        Task<ApiResponse<object>> CheckVerificationCodeAsync(string phone, string captchaCode, CancellationToken cancellationToken);

    }
}
