/*
 * Request data for launching a WeChat mini program: its user name, page path and extra data.
 */
using System;

namespace LanvoBex.Mobile.Shared.Wechat
{
    public class WxLaunchMiniProgramReq
    {
        public string UserName { get; set; }
        public string Path { get; set; }

        [Obsolete("微信api提供了这个参数，但小程序可能无法接收这个参数")]
        public string ExtData { get; set; }
    }
}
