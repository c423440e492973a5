// Stand-in for the WeChat open SDK (Android-only, a billing service): no WeChat client can be opened
// here, so every request comes back as failed, and a mini-program payment as "not paid".
using LanvoBex.Mobile.Shared.Services;
using LanvoBex.Mobile.Shared.UMS;
using LanvoBex.Mobile.Shared.Wechat;
using Newtonsoft.Json;

namespace LanvoBex.Mobile.Shared
{
    public class WechatService : IWechatService
    {
        const string NotInstalled = "未安装相应的客户端";

        public string AppId { get; set; }

        public Task<WxMiniProgramResp> LaunchMiniProgramAsync(WxLaunchMiniProgramReq req, CancellationToken cancellationToken = default)
        {
            // The mini program hands its UMS result back in ExtData.
            var payResult = new UMSPayResp { ResultCode = UmsPayErrorCode.NotInstallApp, ResultInfo = NotInstalled };
            return Task.FromResult(new WxMiniProgramResp
            {
                ErrCode = WechatErrorCode.ErrCommon,
                ErrStr = NotInstalled,
                ExtData = JsonConvert.SerializeObject(payResult)
            });
        }

        public Task<WechatApiResp> ShareAsync(WxShareType shareType, string link, string title, string description, byte[] thumbData)
        {
            return Task.FromResult(new WechatApiResp { ErrCode = WechatErrorCode.ErrCommon, ErrStr = NotInstalled });
        }
    }
}
