/*
 * Carries the result of a prepayment call: a request string for an H5 page, a merchant order
 * number, and an AppPayRequest whose fields are filled according to the payment channel. Each
 * AppPayRequest property has a fixed lower-case JSON key.
 */
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data.Orders
{
    /// <summary>
    /// 下单时尾款预支付
    /// </summary>
    public class OrderPrePayResultDto
    {
        /// <summary>
        /// 支付平台H5页面需要用到
        /// </summary>
        public string PayRequest { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        public string MerOrderId { get; set; }

        /// <summary>
        /// App支付平台请求
        /// </summary>
        public AppPayRequest AppPayRequest { get; set; }


    }

    /// <summary>
    /// AppPayRequest
    /// </summary>
    public class AppPayRequest
    {
        /// <summary>
        /// WEIXIN(二维码)
        /// </summary>
        [JsonProperty("qrCode", NullValueHandling = NullValueHandling.Ignore)]
        public string QrCode { get; set; }
        /// <summary>
        /// UNIONPAY(参数)
        /// </summary>
        [JsonProperty("tn", NullValueHandling = NullValueHandling.Ignore)]
        public string Tn { get; set; }

        /// <summary>
        /// Wechat(小程序)
        /// </summary>
        [JsonProperty("miniuser")]
        public string MiniUser { get; set; }
        /// <summary>
        /// This and the properties after it have no NullValueHandling of their own, so the
        /// serializer settings decide whether a null is written. QrCode and Tn are left out
        /// whenever they are null.
        /// </summary>
        [JsonProperty("msgType")]
        public string MsgType { get; set; }
        [JsonProperty("package")]
        public string Package { get; set; }
        [JsonProperty("minipath")]
        public string Minipath { get; set; }

        /// <summary>
        /// WFT、Slppay(微信App)
        /// </summary>
        [JsonProperty("appScheme")]
        public string AppScheme { get; set; }
        [JsonProperty("sign")]
        public string Sign { get; set; }
        [JsonProperty("prepayid")]
        public string PrePayid { get; set; }
        [JsonProperty("noncestr")]
        public string Noncestr { get; set; }
        /// <summary>
        /// Kept as a string, so the value is passed on as text with no numeric parsing.
        /// </summary>
        [JsonProperty("timestamp")]
        public string Timestamp { get; set; }
    }
}
