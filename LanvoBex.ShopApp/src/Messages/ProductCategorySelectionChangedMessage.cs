/*
 * Holds the selected category IDs and code; the constructor sets the first two levels and the
 * code, and leaves the tertiary ID at 0 until assigned.
 */
namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// 商品分类选择改变消息
    /// </summary>
    public class ProductCategorySelectionChangedMessage
    {
        public ProductCategorySelectionChangedMessage(long primaryCategoryId, long secondaryCategoryId, string code)
        {
            PrimaryCategoryId = primaryCategoryId;
            // Negative secondary IDs are clamped to 0; for example, -1 becomes 0 while 7 stays 7.
            SecondaryCategoryId = secondaryCategoryId > 0 ? secondaryCategoryId : 0;
            Code = code;
        }

        /// <summary>
        /// 获取或设置一级分类ID
        /// </summary>
        public long PrimaryCategoryId { get; set; }

        /// <summary>
        /// 获取或设置二级分类ID
        /// </summary>
        public long SecondaryCategoryId { get; set; }

        /// <summary>
        /// 获取或设置三级分类ID
        /// </summary>
        public long TertiaryCategoryId { get; set; }

        /// <summary>
        /// 获取或设置Code
        /// </summary>
        public string Code { get; set; }
    }
}
