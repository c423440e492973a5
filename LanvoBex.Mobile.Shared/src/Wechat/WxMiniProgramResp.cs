/*
 * Mini program response, adding business type and extra data to the base error code.
 */
namespace LanvoBex.Mobile.Shared.Wechat
{
    public class WxMiniProgramResp : WechatApiResp
    {
        public string BusinessType { get; set; }
        public string ExtData { get; set; }
    }
}
