/*
 * Product-series entry with code, name, icon path and URL, and the owning CompanyId.
 */
namespace LanvoBex.ShopApp.Data
{
    public class ExtendProductLineItemDto : BaseDto<long>
    {
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 商品系列图标（上下架联系文案修改：文件来源系列管理）
        /// </summary>
        public string Image { get; set; }
        /// <summary>
        /// 商品系列图标下图片URL跟域名路径后的相对地址
        /// </summary>
        public string ImageUrl { get; set; }
        public long CompanyId { get; set; }
        /// <summary>
        /// Declared without override, so this is a separate property that hides the inherited
        /// BaseDto IsValid. A BaseDto&lt;long&gt; reference reads the base one.
        /// </summary>
        public bool IsValid { get; set; }
    }
}
