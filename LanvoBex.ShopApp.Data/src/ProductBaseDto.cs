/*
 * Shared product shape for the list and detail DTOs, whose virtual members let subclasses remap
 * JSON names.
 */
using System.Collections.Generic;
using System.Linq;

namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// 商品基础信息
    /// </summary>
    public abstract class ProductBaseDto : BaseDto<long>
    {
        /// <summary>
        /// 总库存
        /// </summary>
        public virtual decimal TotalStock { get; set; }
        /// <summary>
        /// 是否被收藏
        /// </summary>
        public bool? IsCollected { get; set; }
        /// <summary>
        /// 商品图片
        /// </summary>
        public virtual List<ProductPhotoDto> Photos { get; set; }
        /// <summary>
        /// 商品单位
        /// </summary>
        public virtual List<ProductUnitItemDto> Units { get; set; }
        /// <summary>
        /// 单位价格
        /// </summary>
        public virtual List<ProductSkuItemDto> Skus { get; set; }
        /// <summary>
        /// 主图地址；按图片类型和Id排序取第一张
        /// </summary>
        public virtual string MainImageUrl
        {
            get
            {
                // Null or empty Photos give string.Empty. Otherwise photos sort by ImageType's
                // underlying value, then by Id with null ids first. For example, (type 2, id 1),
                // (type 1, id 7) and (type 1, id 4) pick type 1, id 4. The result is that photo's
                // PhotoPathUrl, which may itself be null.
                if (Photos?.Count > 0)
                {
                    return Photos.OrderBy(t => t.ImageType).ThenBy(t => t.Id).FirstOrDefault().PhotoPathUrl;
                }
                return string.Empty;
            }
        }
    }
}
