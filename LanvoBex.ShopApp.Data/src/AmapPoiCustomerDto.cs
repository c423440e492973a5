using System;
using System.Collections.Generic;
using System.Linq;

namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// Store candidate taken from an AMap POI, enriched with region, registration and branch
    /// relationship state.
    /// </summary>
    public class AmapPoiCustomerDto
    {
        /// <summary>
        /// 高德POI唯一id
        /// </summary>
        public string AmapId { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 门店类型名称；原始值以"|"隔开多个类型，每个类型以";"分级，例如购物服务;家电数码;电信营业厅|购物服务;家电数码;苹果专卖店，转换时取每个类型";"后的最后一级
        /// </summary>
        public string Type { get; set; } 
        /// <summary>
        /// 门店类型名称数组
        /// </summary>
        public IEnumerable<string> Types
        {
            get
            {
                // Null, empty or whitespace Type yields an empty list, so TypeName becomes an
                // empty string rather than failing.
                if (string.IsNullOrWhiteSpace(Type)) { return new List<string>(); }
                // Keeps the last ";" level of each "|" group; for example "A;B;C|A;B;D" becomes
                // ["C", "D"]. A group with no ";" is kept whole.
                return Type.Split('|').Select(t => t.Split(";").LastOrDefault()).ToList();
            }
        }
        /// <summary>
        /// 门店类型显示名称；分割符"|"
        /// </summary>
        public string TypeName => String.Join(" | ", Types);
        /// <summary>
        /// 门店类型编码
        /// </summary>
        public string TypeCode { get; set; }
        /// <summary>
        /// 收货地址Code
        /// </summary>
        public long? RegionId { get; set; }
        /// <summary>
        /// 收货地区全称，省/市/区
        /// </summary>
        public string RegionFullName { get; set; }
        /// <summary>
        /// 收货地区全称Code，仅包括省/市/区
        /// </summary>
        public string RegionFullPath { get; set; }
        /// <summary>
        /// 收货地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 高德经纬度计算后的唯一hash码
        /// </summary>
        public string GeoHashCode { get; set; }
        /// <summary>
        /// 是否在收货地址范围内；当前服务管理中是否存在门店收货地范围内的
        /// </summary>
        public bool IsInScopedRegion { get; set; }
        /// <summary>
        /// 是否存在；查询当前车销客户是否存在
        /// </summary>
        public bool Exists { get; set; }
        /// <summary>
        /// 门店Id；客户中心系统Id，未注册为空
        /// </summary>
        public long? StdCustId { get; set; }
        /// <summary>
        /// 门店状态
        /// </summary>
        public int? Status { get; set; }
        /// <summary>
        /// 门店跟公司关系状态
        /// </summary>
        public int BranchRelStatus { get; set; }
        /// <summary>
        /// 与公司绑定的门店（渠道商）名称
        /// </summary>
        public string BranchRelCustName { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string BranchName { get; set; }
        /// <summary>
        /// Distance of this POI; the unit and reference point are not set here.
        /// </summary>
        public double Distance { get; set; }
    }
}
