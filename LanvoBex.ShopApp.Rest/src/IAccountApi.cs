using System.Threading;

using LanvoBex.ShopApp.Data;

using Refit;

namespace LanvoBex.ShopApp.Rest
{
    /// <summary>
    /// 账户相关
    /// </summary>
    [Headers("Authorization: Bearer")]
    public interface IAccountApi
    {
        /// <summary>
        /// 获取令牌:普通登录
        /// </summary>
        /// <param name="type">
        /// 访问方式：
        /// password  =>密码登录
        /// openId  =>openId 登录
        /// temptToken  =>临时token 登录
        /// </param>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/oauth2/token/{type}")]
        Task<ApiResponse<TokenResultDto?>> GrantTokenAsync(string type, [Body] TokenRequestDto request, CancellationToken cancellationToken);

        /// <summary>
        /// 使用刷新令牌
        /// </summary>
        /// <param name="refreshToken"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/oauth2/token")]
        Task<ApiResponse<TokenResultDto?>> RefreshTokenAsync(string refreshToken, CancellationToken cancellationToken);

        /// <summary>
        /// 用户注册
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/account/register")]
        Task<ApiResponse<object?>> RegisterAsync([Body] RegisterRequestDto request, CancellationToken cancellationToken);

        /// <summary>
        /// 注销账户
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/account/deregister")]
        Task<ApiResponse<object?>> DeregisterAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 获取图片验证码
        /// </summary>
        /// <param name="uuid"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/account/captcha/{uuid}")]
        [Headers("Authorization: Bearer")]
        Task<ApiResponse<HttpContent?>> GetCaptchaImageAsync(string uuid, CancellationToken cancellationToken);

        /// <summary>
        /// 用户名检查
        /// </summary>
        /// <param name="username"></param>
        /// <param name="captcha"></param>
        /// <param name="requestToken"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/account/checkUsername")]
        Task<ApiResponse<UsernameCheckResultDto?>> CheckUsernameAsync(string username, string captcha, string requestToken, CancellationToken cancellationToken);

        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="request"></param>
        /// <param name="requestToken"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/account/resetPassword")]
        Task<ApiResponse<object?>> ResetPasswordAsync([Body] ResetPasswordRequestDto request, string requestToken, CancellationToken cancellationToken);

        /// <summary>
        /// 注销验证
        /// </summary>
        /// <remarks>
        /// 用户信息表中，deregister_time为空则代表是正常用户，若有日期，则是注销用户
        /// 用户满足注销申请后，系统将进入24小时的冷静期。在此期间，您仍然可以通过登录来撤销注销申请
        /// 意味着进入冷静期后，允许用户重新login，重新login后让用户确认撤消注销，确认撤消则deregister登录用户端合法登入，达到购物目的。
        /// 但相对应的用户端功能上要做限制（比如登出下线）
        /// </remarks>
        [Get("/api/v1/account/checkDeregister")]
        Task<ApiResponse<DeregisterCheckResultDto?>> CheckDeregisterAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 审核-启用、禁用状态改变
        /// </summary>
        /// <param name="token"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/account/checkReviewStatus")]
        Task<ApiResponse<CustomerProfileDto?>> CheckReviewStatusAsync(string token, CancellationToken cancellationToken);
    }
}
