/*
 * Product category node placed in the tree by ParentId and Hierarchy. Image binds from the JSON
 * key ImgUrl and Sequence from Sn.
 */
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data
{
    public class ProductCategoryDto : BaseDto<long>
    {
        public long ParentId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public int Hierarchy { get; set; }
        [JsonProperty("ImgUrl")]
        public string Image { get; set; }
        public bool IsMallVisible { get; set; }
        public int ChildenCount { get; set; }
        public long CompanyId { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        [JsonProperty("Sn")]
        public int Sequence { get; set; }
    }
}
