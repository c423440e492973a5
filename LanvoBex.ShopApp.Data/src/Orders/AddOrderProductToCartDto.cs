using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data.Orders
{
    /// <summary>
    /// 加单出参
    /// </summary>
    public class AddOrderProductToCartDto
    {
        /// <summary>
        /// 往来账户id
        /// </summary>
        [JsonProperty("CustomerId")]
        public long CustomerId { get; set; }

        /// <summary>
        /// 公司Id
        /// </summary>
        [JsonProperty("Id")]
        public long Id { get; set; }

        /// <summary>
        /// 订货会id
        /// </summary>
        [JsonProperty("PriceSetId")]
        public long PriceSetId { get; set; }

        /// <summary>
        /// 店铺商品Id
        /// </summary>
        [JsonProperty("ShopProductId")]
        public long ShopProductId { get; set; }

        /// <summary>
        /// 店铺商品单位id
        /// </summary>
        [JsonProperty("ShopProductUnitId")]
        public long ShopProductUnitId { get; set; }

        /// <summary>
        /// 操作是否成功
        /// </summary>
        [JsonProperty("IsSuccess")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 加单失败原因
        /// </summary>
        [JsonProperty("ErrorMessage")]
        public string ErrorMessage { get; set; }
    }
}
