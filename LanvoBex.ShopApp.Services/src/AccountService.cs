/*
 * Wraps the account endpoints of IAccountApi for login, token refresh, registration,
 * deregistration, captcha, username check, password reset and review status. Each method awaits
 * one API call, passes the response to EnsureSuccess, and then returns its payload, a fixed true,
 * or nothing. A password reset takes three calls in order. GetCaptchaImageAsync yields the image
 * and a request token. CheckUsernameAsync sends the captcha text with that token.
 * ResetPasswordAsync then sends the reset request with a token. CheckDeregisterAsync and
 * CheckReviewStatusAsync change the outcome instead of passing it through.
 */
using System.Net.Http;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Repository;
using LanvoBex.ShopApp.Rest;
using Refit;

namespace LanvoBex.ShopApp.Services
{
    /// <summary>
    /// 用户登录/注册/认证服务
    /// </summary>
    public class AccountService : IAccountService, IBaseService
    {
        /// <summary>
        /// 登录/认证API
        /// </summary>
        private readonly IAccountApi _api;

        /// <summary>
        /// 本地数据服务
        /// </summary>
        private readonly ILocalDataService _service;

        public AccountService(IAccountApi api, ILocalDataService service)
        {
            _api = api;
            _service = service;
        }

        /// <summary>
        /// 请求令牌
        /// </summary>
        /// <param name="type">类型: phone|password</param>
        /// <param name="request"></param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<TokenResultDto> GrantTokenAsync(string type, TokenRequestDto request, CancellationToken cancellationToken = default)
        {
            // Maps the caller's type to the route segment sent to the API. "phone" becomes
            // "captchalogin", while "password", null or any other value falls back to "login", so
            // a misspelled type silently performs a password login.
            var loginType = type switch
            {
                "phone" => "captchalogin",
                "password" => "login",
                _ => "login",
            };
            var response = await _api.GrantTokenAsync(loginType, request, cancellationToken);
            // The token DTO is returned only after EnsureSuccess accepts the response;
            // RefreshTokenAsync returns the same TokenResultDto shape.
            return response.EnsureSuccess();
        }

        /// <summary>
        /// 刷新AccessToken
        /// </summary>
        /// <param name="token">refreshToken</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<TokenResultDto> RefreshTokenAsync(string token, CancellationToken cancellationToken = default)
        {
            var response = await _api.RefreshTokenAsync(token, cancellationToken);
            return response.EnsureSuccess();
        }

        /// <summary>
        /// 注册普通用户
        /// </summary>
        /// <param name="request">注册请求数据</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<bool> RegisterAsync(RegisterRequestDto request, CancellationToken cancellationToken = default)
        {
            var response = await _api.RegisterAsync(request, cancellationToken);
            // The payload is discarded and true is returned whenever EnsureSuccess does not throw,
            // so false never comes back and every failure arrives as an exception.
            response.EnsureSuccess();
            return true;
        }

        /// <summary>
        /// 注销当前用户
        /// </summary>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task DeregisterAsync(CancellationToken cancellationToken = default)
        {
            var response = await _api.DeregisterAsync(cancellationToken);
            response.EnsureSuccess();
        }

        /// <summary>
        /// 获取验证码图片
        /// </summary>
        /// <param name="uuid">唯一ID</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns>Item1: 返回的数据流对象，用户转换为底层平台可识别的图片对象；Item2：验证码对应RequestToken</returns>
        public async Task<Tuple<HttpContent, string>> GetCaptchaImageAsync(string uuid, CancellationToken cancellationToken = default)
        {
            var response = await _api.GetCaptchaImageAsync(uuid, cancellationToken);
            // The HttpContent is handed back without being read or disposed here, so the caller
            // owns it and must read the image from it.
            var content = response.EnsureSuccess();
            string token = null;
            // The request token travels in the "ResetPassword" response header, not the body. Only
            // its first value is kept, and when the header is absent Item2 stays null. A caller
            // would then pass null as the requestToken of CheckUsernameAsync or
            // ResetPasswordAsync.
            if (response.Headers.TryGetValues("ResetPassword", out var values))
            {
                token = values.FirstOrDefault();
            }
            return Tuple.Create(content, token);
        }

        /// <summary>
        /// 检测用户名是否存在
        /// </summary>
        /// <param name="username">用户名(客户端统一编号)</param>
        /// <param name="captcha">验证码</param>
        /// <param name="requestToken">验证令牌(验证码获取时绑定的Id)</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<UsernameCheckResultDto> CheckUsernameAsync(string username, string captcha, string requestToken, CancellationToken cancellationToken = default)
        {
            var response = await _api.CheckUsernameAsync(username, captcha, requestToken, cancellationToken);
            return response.EnsureSuccess();
        }

        /// <summary>
        /// 重置用户密码
        /// </summary>
        /// <param name="request">重置密码请求参数</param>
        /// <param name="requestToken">令牌</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task ResetPasswordAsync(ResetPasswordRequestDto request, string requestToken, CancellationToken cancellationToken = default)
        {
            var response = await _api.ResetPasswordAsync(request, requestToken, cancellationToken);
            response.EnsureSuccess();
        }

        /// <summary>
        /// 检测注销条件
        /// </summary>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<bool> CheckDeregisterAsync(CancellationToken cancellationToken = default)
        {
            // Callers get true or an exception, never false: a server result of false is turned
            // into GartedorA1Exception carrying the server's message.
            var response = await _api.CheckDeregisterAsync(cancellationToken);
            var result = response.EnsureSuccess();
            if (result.Result)
            {
                return true;
            }
            else
                throw new GartedorA1Exception(result.Message);
        }

        /// <summary>
        /// 查询审核结果
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <param name="token"></param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<CustomerProfileDto> CheckReviewStatusAsync(long userId, string token, CancellationToken cancellationToken = default)
        {
            // The bare catch turns any failure into null, whether cancellation, a network error or
            // a response EnsureSuccess rejects, so callers cannot tell these cases apart.
            try
            {
                // Only token reaches the API; userId is not sent.
                var response = await _api.CheckReviewStatusAsync(token, cancellationToken);
                var result = response.EnsureSuccess();
                return result;
            }
            catch
            {
                return null;
            }
        }
    }
}
