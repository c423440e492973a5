using LanvoBex.Mobile.Shared.Wechat;

namespace LanvoBex.Mobile.Shared.Services
{
    /// <summary>
    /// 微信开放平台接口（打开小程序支付、分享）
    /// </summary>
    public interface IWechatService
    {
        /// <summary>
        /// 打开小程序，小程序返回时完成
        /// </summary>
        Task<WxMiniProgramResp> LaunchMiniProgramAsync(WxLaunchMiniProgramReq req, CancellationToken cancellationToken = default);

        /// <summary>
        /// 分享网页到微信
        /// </summary>
        Task<WechatApiResp> ShareAsync(WxShareType shareType, string link, string title, string description, byte[] thumbData);
    }
}
