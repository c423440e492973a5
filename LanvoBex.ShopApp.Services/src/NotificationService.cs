/*
 * Sends and checks verification codes through INotificationApi. The phone-based methods validate
 * their input locally before any network call and throw GartedorA1Exception with a user-facing
 * message, so a malformed phone number or code never reaches the server. The username-based
 * methods pass their arguments straight through with a request token. Results come from
 * EnsureSuccess or, where only success matters, a fixed true.
 */
using System.Text.RegularExpressions;
using LanvoBex.ShopApp.Rest;

namespace LanvoBex.ShopApp.Services
{
    /// <summary>
    /// 消息提示
    /// </summary>
    public class NotificationService : INotificationService, IBaseService
    {
        private readonly INotificationApi _api;

        /// <summary>
        /// 消息提示
        /// </summary>
        /// <param name="api"></param>
        public NotificationService(INotificationApi api)
        {
            _api = api;
        }

        /// <summary>
        /// 发送短信验证码
        /// </summary>
        /// <param name="phone">手机号码</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<bool> SendSmsVerifyCodeAsync(string phone, CancellationToken cancellationToken = default)
        {
            // The blank check runs before the regex because Regex.IsMatch throws
            // ArgumentNullException on null. It also gives empty input its own message.
            if (string.IsNullOrWhiteSpace(phone))
            {
                throw new GartedorA1Exception("手机号码不能为空");
            }
            // The pattern requires exactly 11 characters: a leading 1, one character from the
            // bracket class, then nine digits. For example, a number starting 12, or one with a
            // +86 prefix, is rejected.
            if (!Regex.IsMatch(phone, @"^1[3|4|5|7|8|9](\d{9})$"))
            {
                throw new GartedorA1Exception("手机号码格式不正确");
            }
            var response = await _api.SendSmsVerifyCodeAsync(phone, cancellationToken);
            return response.EnsureSuccess();
        }

        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="isSendEmail">1=通过短信发送，0=通过邮箱发送</param>
        /// <param name="requestToken">验证身份</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<bool> SendVerificationCodeAsync(string username, bool isSendEmail, string requestToken, CancellationToken cancellationToken = default)
        {
            // isSendEmail is passed through as is. The payload is ignored, and true is returned
            // once EnsureSuccess does not throw.
            var response = await _api.SendVerificationCodeAsync(username, isSendEmail, requestToken, cancellationToken);
            response.EnsureSuccess();
            return true;
        }

        /// <summary>
        /// 检查验证码
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="token">验证码</param>
        /// <param name="isSendEmail">1=通过短信发送，0=通过邮箱发送</param>
        /// <param name="requestToken">验证匿令牌</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<object> CheckVerificationCodeAsync(string username, string token, bool isSendEmail, string requestToken, CancellationToken cancellationToken = default)
        {
            // Unlike the phone overload, this returns the raw payload as object, so callers must
            // cast it to whatever type the server sent.
            var response = await _api.CheckVerificationCodeAsync(username, token, isSendEmail, requestToken, cancellationToken);
            var result = response.EnsureSuccess();
            return result;
        }

        /// <summary>
        /// 检查验证码
        /// </summary>
        /// <param name="phone">手机号码</param>
        /// <param name="code">验证码</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<bool> CheckVerificationCodeAsync(string phone, string code, CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrWhiteSpace(phone))
            {
                throw new GartedorA1Exception("手机号码不能为空");
            }
            // Same pattern as in SendSmsVerifyCodeAsync, but a mismatch here carries a different
            // message.
            if (!Regex.IsMatch(phone, @"^1[3|4|5|7|8|9](\d{9})$"))
            {
                throw new GartedorA1Exception("手机号码输入错误");
            }
            if (string.IsNullOrWhiteSpace(code))
            {
                throw new GartedorA1Exception("验证码不能为空");
            }
            // The code must be exactly six digits, so "12345" or "12345a" throws here without
            // calling the server.
            if (!Regex.IsMatch(code, @"^\d{6}$"))
            {
                throw new GartedorA1Exception("验证码输入错误");
            }
            var response = await _api.CheckVerificationCodeAsync(phone, code, cancellationToken);
            response.EnsureSuccess();
            return true;
        }
    }
}
