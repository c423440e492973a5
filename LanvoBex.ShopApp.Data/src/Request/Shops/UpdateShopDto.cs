using LanvoBex.ShopApp.Data.Enums.Common;
using LanvoBex.ShopApp.Data.Shops;

#nullable enable

namespace LanvoBex.ShopApp.Data.Request.Shops
{
    /// <summary>
    /// Shop update request. Nullable decimals left null mean not provided, and
    /// IndependentCheckstand defaults to 0.
    /// </summary>
    public class UpdateShopDto
    {
        /// <summary>
        /// 更新门店名
        /// </summary>
        public string Name { get; set; } = null!;
        /// <summary>
        /// ID
        /// </summary>
        public long CustId { get; set; }
        /// <summary>
        /// 客户线
        /// </summary>
        public BusinessLine BussLineId { get; set; }
        /// <summary>
        /// 省市区ID，精确到镇
        /// </summary>
        public long RegionId { get; set; }
        /// <summary>
        /// 门店地址
        /// </summary>
        public string Address { get; set; } = null!;
        /// <summary>
        /// 门店联系人
        /// </summary>
        public string Contactor { get; set; } = null!;
        /// <summary>
        /// 门店联系电话
        /// </summary>
        public string Telephone { get; set; } = null!;
        /// <summary>
        /// 客户人均消费
        /// </summary>
        public decimal? PerConsumption { get; set; } = null!;
        /// <summary>
        /// 门店占地面积
        /// </summary>
        public decimal? TakeArea { get; set; } = null!;
        /// <summary>
        /// 陈列架数量
        /// </summary>
        public decimal? OilShelfNum { get; set; } = null!;
        /// <summary>
        /// 是否有促销展位
        /// </summary>
        public decimal? OilGroundPromotion { get; set; } = null!;
        /// <summary>
        /// 门店是否有独立收银台
        /// </summary>
        public int IndependentCheckstand { get; set; } = 0;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; } = null!;

        /// <summary>
        /// 门店图片列表
        /// </summary>
        public List<ShopPhotoDto> CustomerPhotos { get; set; } = null!;
    }

}
