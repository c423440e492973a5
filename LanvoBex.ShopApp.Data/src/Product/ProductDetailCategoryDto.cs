namespace LanvoBex.ShopApp.Data.Product
{
    /// <summary>
    /// 单个商品^三级分类传输实体
    /// </summary>
    public class ProductDetailCategoryDto
    {
        /// <summary>
        /// 主键(string to long)
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 启用状态:True-启用,False-未启用
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// 店铺公司商品ID (公司商品分类ID)
        /// </summary>
        public string ShopProductId { get; set; }

        /// <summary>
        /// 一级类目ID （公司分类ID）
        /// </summary>
        public long FirstCategoryId { get; set; }

        /// <summary>
        /// 二级类目ID （公司分类ID）
        /// </summary>
        public long SecondCategoryId { get; set; }

        /// <summary>
        /// 三级类目（公司分类ID）
        /// </summary>
        public long ThreeCategoryId { get; set; }

        /// <summary>
        /// 一级类目名
        /// </summary>
        public string FirstCategoryName { get; set; }

        /// <summary>
        /// 二级类目名
        /// </summary>
        public string SecondCategoryName { get; set; }

        /// <summary>
        /// 三级类目名
        /// </summary>
        public string ThreeCategoryName { get; set; }
    }
}
