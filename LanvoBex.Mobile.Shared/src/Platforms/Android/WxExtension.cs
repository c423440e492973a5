/*
 * Maps an Android WeChat SDK response to the shared response model and copies its error code and
 * message. Only mini-program launch responses are mapped; any other response yields null.
 */
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Modelbiz;
using System;

namespace LanvoBex.Mobile.Shared.Platforms.Android
{
    public static class WxExtension
    {
        private const int CommandLaunchWxMiniProgram = 19;

        public static Wechat.WechatApiResp Convert(this BaseResp resp)
        {
            Wechat.WechatErrorCode errorCode = (Wechat.WechatErrorCode)resp.ErrCOde;

           string errStr = resp.ErrStr;
            
            // Type tells the response kind, so the cast below holds only for the launch type.
            if (resp.Type == CommandLaunchWxMiniProgram)
            {
                var r = (WXLaunchMiniProgram.Resp)resp;
                return new Wechat.WxMiniProgramResp
                {
                    ErrCode = errorCode,
                    ErrStr = errStr,
                    ExtData = r.ExtMsg
                };
            }
            return null;

        }
    }
}
