/*
 * Base result of a WeChat API call: an error code plus its error text.
 */
namespace LanvoBex.Mobile.Shared.Wechat
{
    public class WechatApiResp
    {
        public WechatErrorCode ErrCode { get; set; }
        public string ErrStr { get; set; }
    }
}
