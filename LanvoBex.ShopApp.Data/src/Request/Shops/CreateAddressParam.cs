namespace LanvoBex.ShopApp.Data.Request.Shops
{
    /// <summary>
    /// 新增门店地址参数
    /// </summary>
    public class CreateAddressParam
    {
        /// <summary>
        /// 客户标识ID
        /// </summary>
        public long CustId { get; set; }
        /// <summary>
        /// 地址【精确到门牌】
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contactor { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string TelePhone { get; set; }
        /// <summary>
        /// 省市区ID，精确到镇
        /// </summary>
        public long RegionId { get; set; }
        /// <summary>
        /// 是否设为默认地址
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
