namespace LanvoBex.Mobile.Shared.Wechat
{
    /// <summary>
    /// 微信接口结果码，数值与微信 SDK 的 BaseResp.ErrCode 相同
    /// </summary>
    public enum WechatErrorCode
    {
        OK = 0,
        ErrCommon = -1,
        ErrUserCancel = -2
    }
}
