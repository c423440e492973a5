/*
 * Product photo whose Id is a nullable long, so MainImageUrl's Id tiebreak sorts photos without an
 * id ahead of those with one.
 */
using LanvoBex.ShopApp.Data.Enums.Products;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data
{
    public class ProductPhotoDto : BaseDto<long?>
    {
        
        /// <summary>
        /// 销售组织
        /// </summary>
        public int  ProdType { get; set; }
        /// <summary>
        /// 图片类型：1:主图（商品图片取第一张作为主图）2:内容页顶部图3:内容页详情图
        /// </summary>
        public PhotoType ImageType { get; set; }
        public string PhotoPath { get; set; }
        /// <summary>
        /// 商品图片URL跟域名路径后的相对地址
        /// </summary>
        public string PhotoPathUrl { get; set; }
    }

    
    
}
