/*
 * Product unit with its type, unit id, name and conversion factor; Id binds from the JSON key
 * ShopUnitId.
 */
using LanvoBex.ShopApp.Common;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data
{
    public class ProductUnitItemDto : BaseDto<long>
    {
        [JsonProperty("ShopUnitId")]
        public override long Id { get; set; }
        public ProductUnitType UnitType { get; set; }
        public long UnitId { get; set; }
        public string UnitName { get; set; }
        /// <summary>
        /// 换算单位
        /// </summary>
        public decimal UnitFactor { get; set; }
    }
}
