using System.Net.Http;
using LanvoBex.ShopApp.Data;

namespace LanvoBex.ShopApp.Services;

/// <summary>
/// Account operations: tokens, registration, captcha, username check, password reset and review
/// status.
/// </summary>
public interface IAccountService: IBaseService
    {
        /// <summary>
        /// 获取访问令牌
        /// </summary>
        /// <param name="type">授权类型，password或checkcode</param>
        /// <param name="request">提交的参数</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<TokenResultDto> GrantTokenAsync(string type, TokenRequestDto request, CancellationToken cancellationToken = default);

        /// <summary>
        /// 刷新令牌
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<TokenResultDto> RefreshTokenAsync(string token, CancellationToken cancellationToken = default);

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<bool> RegisterAsync(RegisterRequestDto request, CancellationToken cancellationToken = default);

        /// <summary>
        /// 注销账户
        /// </summary>
        /// <returns></returns>
        Task DeregisterAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// 获取验证码图片
        /// </summary>
        /// <param name="uuid"></param>
        /// <param name="cancellationToken"></param>
        /// <returns>返回http响应内容及验证码</returns>
        Task<Tuple<HttpContent, string>> GetCaptchaImageAsync(string uuid, CancellationToken cancellationToken = default);

        /// <summary>
        /// 查询用户是否存在
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="captcha">验证码</param>
        /// <param name="requestToken">验证码图片请求时响应头中的x-gartedor-header-captcha-key</param>
        /// <param name="cancellationToken">取消令牌（非必要）</param>
        /// <returns></returns>
        Task<UsernameCheckResultDto> CheckUsernameAsync(string username, string captcha, string requestToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// requestToken is carried along with the request, the same way as for CheckUsernameAsync.
        /// </summary>
        Task ResetPasswordAsync(ResetPasswordRequestDto request, string requestToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Checked before calling DeregisterAsync, as a precondition for closing the account.
        /// </summary>
        Task<bool> CheckDeregisterAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// 查询审核状态
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="token">token</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<CustomerProfileDto> CheckReviewStatusAsync(long userId, string token, CancellationToken cancellationToken = default);
    }
