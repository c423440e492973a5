using System.Collections.Generic;
using LanvoBex.ShopApp.Data.Shops;

namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// Store registration request. RegionId, BranchId, EmployeeId, Longitude and Latitude are
    /// non-nullable, so a value left out of the payload arrives as zero rather than null; CustId
    /// alone is nullable and may be absent.
    /// </summary>
    public class RegisterRequestDto
    {
        /// <summary>
        /// 用户名；门店登录账号
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 姓名；联系人姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 门店Id
        /// </summary>
        public long? CustId { get; set; }
        /// <summary>
        /// 门店名称；门店全称
        /// </summary>
        public string CustName { get; set; }
        /// <summary>
        /// 收货地址Code
        /// </summary>
        public long RegionId { get; set; }
        /// <summary>
        /// 收获地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 切换公司Id
        /// </summary>
        public long BranchId { get; set; }
        /// <summary>
        /// 业务员工Id
        /// </summary>
        public long EmployeeId { get; set; }
        /// <summary>
        /// 所选门店经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 所选门店纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 手机短信验证码
        /// </summary>
        public string CaptchaCode { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string PhoneNumber { get; set; }
        /// <summary>
        /// 公司代码-代表注册方
        /// </summary>
        public string CompanyId { get; set; }
        /// <summary>
        /// 高德POI唯一id
        /// </summary>
        public string AMapPoiId { get; set; }
        /// <summary>
        /// 门店照片地址
        /// </summary>
        public List<ShopPhotoDto> CustomerPhotos { get; set; }
        /// <summary>
        /// 车销高德POI门店实体
        /// </summary>
        public AmapPoiCustomerDto AmapPoiCustomer { get; set; }
    }
}
