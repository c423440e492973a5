using System.Text.Json.Serialization;

namespace LanvoBex.Mobile.Shared.UMS
{
    /// <summary>
    /// Result codes are compared as strings, so leading zeros matter: "0000" is success, not "0".
    /// </summary>
    public class UmsPayErrorCode
    {
        public const string Success = "0000";     // 正常
        public const string UserCancel = "1000";  // 用户取消
        public const string ParameterError = "1001";  // 请求参数有误；orderInfo参数为空
        public const string NetError = "1002";   // 网络连接错误
        public const string NotInstallApp = "1003";  // 未安装相应的客户端
        public const string DuplicateOrderNumber = "2002";  // 商户订单号重复
        /// <summary>
        /// A failure here may mean the order was already paid, so query the order before retrying.
        /// </summary>
        public const string PayFaile = "2003";   // 支付失败	支付失败可能是订单已成功支付，不需要重新支付，请查询订单
        /// <summary>
        /// This code means neither success nor failure yet; query the order later instead of
        /// treating it as failed.
        /// </summary>
        public const string OrderOrocessing = "2001";  // 用户点击支付后因某些原因支付没有结束(尚未支付成功，也未支付失败)
        /// <summary>
        /// The single-digit codes 5 to 7 share the same string comparison as the four-digit
        /// provider codes.
        /// </summary>
        public const string ErrorAuthDenied = "5"; // 授权失败
        public const string ErrUnSupport = "6";  // 不支持
        public const string ErrorBan = "7";      // 封禁
        public const string OtherError = "9999";     // 其他问题
    }

    /// <summary>
    /// 与HTML5、H5通信内容：
    /// </summary>
    public class UmsPayReq
    {

        /// <summary>
        /// orderinfo，必输项
        /// </summary>
        public string PayRequest { get; set; }

        /// <summary>
        /// 01 微信 , 02 支付宝 , 04 小程序支付
        /// </summary>
        public string PayChannel { get; set; }
    }


    /// <summary>
    /// These values match the PayChannel strings documented on UmsPayReq.
    /// </summary>
    public class PayChannel
    {
        public const string Wechat = "01";
        public const string Alipay = "02";
        public const string AlipayMiniProgram = "04";
    }

    public class UMSPayResp
    {

        /// <summary>
        /// The JSON names are camelCase, so renaming the C# properties does not change the wire
        /// format.
        /// </summary>
        [JsonPropertyName("resultCode")]
        public string ResultCode { get; set; }
        // 用户取消支付 [resultCode": "1000","resultInfo": "用户手动取消支付"]
        // 用户点击支付后因某些原因支付没有结束(尚未支付成功，也未支付失败) ["resultCode": "2001", "resultInfo":"订单已接收，正在处理中，请稍后查询"]
        // 商户订单号重复 ["resultCode": "2002", "resultInfo": "订单号重复"] 
        // 支付失败可能是订单已成功支付，不需要重新支付，请查询订单    "resultCode":"2003", "resultInfo":"交易失败"                    
        //请求参数有误；orderInfo参数为空 [ "resultCode": "1001","resultInfo": "请求参数有误：orderInfo参数为空"]
        //网络连接错误["resultCode": "1002","resultInfo": "网络连接出错"]
        [JsonPropertyName("resultInfo")]
        public string ResultInfo { get; set; }
    }

    // resultInfo
    public class ResultInfo
    {
        /// <summary>
        /// The resultInfo text of UMSPayResp may carry these fields; UMSPayResp holds it only as a
        /// plain string.
        /// </summary>
        [JsonPropertyName("resultMsg")]
        public string ResultMsg { get; set; }

        [JsonPropertyName("extraMsg")]
        public string ExtraMsg { get; set; }

        [JsonPropertyName("rawMsg")]
        public string RawMsg { get; set; }
    }
}
