namespace LanvoBex.ShopApp.Data.Shops
{
    /// <summary>
    /// 门店收货地址
    /// </summary>
    public class ShopAddressDetailDto
    {
        /// <summary>
        /// 地址标识ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 客户标识ID
        /// </summary>
        public long CustId { get; set; }
        /// <summary>
        /// 地址类型 1=收货地址 2=发票地址
        /// </summary>
        public Enums.Common.AddressType AddressType { get; set; }
        /// <summary>
        /// 地址行政区划ID
        /// </summary>
        public long RegionId { get; set; }
        /// <summary>
        /// 地址行政区划名称
        /// </summary>
        public string RegionName { get; set; }
        /// <summary>
        /// 地址行政区划路径
        /// </summary>
        public string RegionFullPath { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        public string FullAddress { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contactor { get; set; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string Telephone { get; set; }
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// 是否默认地址
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
