namespace LanvoBex.ShopApp.Services;

/// <summary>
/// Sends and checks verification codes for phone and other channels.
/// </summary>
public interface INotificationService : IBaseService
{
    /// <summary>
    /// 发送短信动态验证码
    /// </summary>
    /// <param name="phone">手机号码</param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<bool> SendSmsVerifyCodeAsync(string phone, CancellationToken cancellationToken = default);

    /// <summary>
    /// 发送验证码（短信、邮箱等）
    /// </summary>
    /// <param name="username"></param>
    /// <param name="isSendEmail"></param>
    /// <param name="requestToken"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<bool> SendVerificationCodeAsync(string username, bool isSendEmail, string requestToken, CancellationToken cancellationToken = default);

    /// <summary>
    /// This overload takes the username, channel flag and requestToken, and returns an untyped
    /// result rather than a bool.
    /// </summary>
    Task<object> CheckVerificationCodeAsync(string username, string token, bool isSendEmail, string requestToken, CancellationToken cancellationToken = default);

    /// <summary>
    /// 验证动态码短信（注册时验证是否是用户本人手机号）
    /// </summary>
    /// <param name="phone">手机号码</param>
    /// <param name="code">验证码</param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<bool> CheckVerificationCodeAsync(string phone, string code, CancellationToken cancellationToken = default);

}
