using System.Globalization;

namespace LanvoBex.ShopApp;

public class DefineConstants
{
    public const string WechatAppId = "YOUR_WECHAT_APP_ID";
    public const string MiniProgramUserName = "YOUR_MINI_PROGRAM_ID";
    /// <summary>
    /// Path of the mini program page that is opened for payment.
    /// </summary>
    public const string MiniProgramPath = "appMp/pages/main/appPay/index";
    public const string JumpumsAiayIdentifi = "umsAlipay";

    //跳轉到微信拉起支付需要的攜帶參數
    //PartPayAmount 本次使用區域幣支付金額
    public static string GenerateWxPayData(long orderId,long partPayId, decimal partPayAmount,string token)
    {
        // The values are joined in without encoding, so the token must not contain '&' or '='. The
        // amount is printed in the invariant culture's format, with '.' as its separator.
        return $"?SedoId={orderId}&PartPayId={partPayId}&PartPayAmount={partPayAmount.ToString(CultureInfo.InvariantCulture)}"
                      + $"&Token={token}";
    }
}
