/*
 * Turns a WeChat error code into user-facing payment text.
 */
namespace LanvoBex.Mobile.Shared.Wechat
{
    public static class WechatErrorCodeExtensions
    {
        public static string GetDescription(this WechatErrorCode errorCode)
        {
            switch (errorCode)
            {
                case WechatErrorCode.OK:
                    return "支付成功";
                case WechatErrorCode.ErrCommon:
                    return "支付失败";
                case WechatErrorCode.ErrUserCancel:
                    return "取消支付";
                // Any other code falls back to the enum member name, or to the number if the value
                // is undefined.
                default:
                    return errorCode.ToString();
            }
        }
    }
}
