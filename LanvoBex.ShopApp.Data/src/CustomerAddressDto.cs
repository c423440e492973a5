namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// Store address row.
    /// </summary>
    public class CustomerAddressDto : BaseDto<long>
    {
        /// <summary>
        /// 门店Id
        /// </summary>
        public long CustId { get; set; }

        /// <summary>
        /// 地址类型
        /// </summary>
        public int AddressType { get; set; }
        /// <summary>
        /// 地址Id
        /// </summary>
        public long RegionId { get; set; }
        /// <summary>
        /// 地址全称
        /// </summary>
        public string RegionName { get; set; }
        /// <summary>
        /// 地址全称Id路径
        /// </summary>
        public string RegionFullPath { get; set; }
        /// <summary>
        /// 地址详情
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 完整地址；地区名称加地址详情
        /// </summary>
        public string FullAddress => RegionName?.Trim().Replace("/","")  + Address;
        /// <summary>
        /// 地址备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// Contact person and phone for this address; IsDefault marks the store's default address.
        /// </summary>
        public string Contactor { get; set; }
        public string Telephone { get; set; }
        public bool IsDefault { get; set; }
    }

}
