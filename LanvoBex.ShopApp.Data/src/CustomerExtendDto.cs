namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// Extended store data. Coordinates here are decimal, while the POI and registration DTOs use
    /// double.
    /// </summary>
    public class CustomerExtendDto
    {
        /// <summary>
        /// 门店经度
        /// </summary>
        public decimal Longitude { get; set; }

        /// <summary>
        /// 门店纬度
        /// </summary>
        public decimal Latitude { get; set; }
        /// <summary>
        /// 区域Id
        /// </summary>
        public long RegionId { get; set; }
        /// <summary>
        /// 区域全路径
        /// </summary>
        public string RegionFullPath { get; set; }
        /// <summary>
        /// 区域全名称
        /// </summary>
        public string RegionFullName { get; set; }
        /// <summary>
        /// 简称
        /// </summary>
        public string SimpleName { get; set; }
        /// <summary>
        /// 价格策略Id
        /// </summary>
        public long PriceSetId { get; set; }
        /// <summary>
        /// 门店进货面积
        /// </summary>
        public decimal TakeArea { get; set; }
        /// <summary>
        /// 选择不配送原因
        /// </summary>
        public string OtherReason { get; set; }
        /// <summary>
        /// 扩展备注信息
        /// </summary>
        public string ExtRemark { get; set; }

        /// <summary>
        /// 是否门店
        /// </summary>
        public bool IsShop { get; set; }
        
        
    }
}
