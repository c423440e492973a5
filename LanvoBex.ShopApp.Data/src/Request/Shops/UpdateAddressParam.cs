namespace LanvoBex.ShopApp.Data.Request.Shops;

    /// <summary>
    /// 更新门店地址参数
    /// </summary>
    public class UpdateAddressParam : CreateAddressParam
    {
        /// <summary>
        /// 地址标识ID
        /// </summary>
        public long Id { get; set; }

    }
