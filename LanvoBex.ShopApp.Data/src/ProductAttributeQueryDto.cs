/*
 * Product attribute query whose Type and ProductLineId serialize under the JSON keys AttrType and
 * ExtProdlineId.
 */
using System;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data
{
    public class ProductAttributeQueryDto
    {
        [JsonProperty("AttrType")]
        public int Type { get; set; }
        public long BranchId { get; set; }
        [JsonProperty("ExtProdlineId")]
        public long ProductLineId { get; set; }
    }
}
