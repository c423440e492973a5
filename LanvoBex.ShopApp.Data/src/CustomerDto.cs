using System.Collections.Generic;
using Newtonsoft.Json;
using LanvoBex.ShopApp.Data.Shops;

namespace LanvoBex.ShopApp.Data
{
    /// <summary>
    /// Full store record. The JsonProperty names map the payload keys CustomerExt,
    /// CustomerEmployeesRels, CustContacts and CustomerAddresses onto the shorter property names,
    /// so renaming a property does not change its wire name.
    /// </summary>
    public class CustomerDto : BaseDto<long>
    {
        /// <summary>
        /// 门店Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 门店简称
        /// </summary>
        public string SimpleName { get; set; }
        /// <summary>
        /// 门店联系人
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 门店手机号码
        /// </summary>
        public string PhoneNumber { get; set; }
        /// <summary>
        /// 公司Id
        /// </summary>
        public long CompanyId { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 分销商Id
        /// </summary>
        public long DistributorId { get; set; }
        /// <summary>
        /// 分销商名称
        /// </summary>
        public string DistributorName { get; set; }
        /// <summary>
        /// 业务分公司Id
        /// </summary>
        public long BranchId { get; set; }
        /// <summary>
        /// 业务分公司名称
        /// </summary>
        public string BranchName { get; set; }
        /// <summary>
        /// 公司业务线Id
        /// </summary>
        public long BussLineId { get; set; }
        /// <summary>
        /// 公司业务线名称
        /// </summary>
        public string BussLineName { get; set; }
        /// <summary>
        /// Code of the business line, alongside BussLineId and BussLineName.
        /// </summary>
        public string BussLineCode { get; set; }
        /// <summary>
        /// 门店渠道分类
        /// </summary>
        public long CustChannelTypeId { get; set; }
        /// <summary>
        /// Name and code of the store channel type identified by CustChannelTypeId.
        /// </summary>
        public string CustChannelTypeName { get; set; }
        public string CustChannelTypeCode { get; set; }
        
        /// <summary>
        /// 门店扩展信息
        /// </summary>
        [JsonProperty("CustomerExt")]
        public CustomerExtendDto Extend { get; set; }
        /// <summary>
        /// 业务员工信息
        /// </summary>
        [JsonProperty("CustomerEmployeesRels")]
        public List<CustomerEmployeeDto> Employees { get; set; }
        /// <summary>
        /// 门店联系人信息
        /// </summary>
        [JsonProperty("CustContacts")]
        public List<CustomerContactDto> Contacts { get; set; }
        /// <summary>
        /// 门店地址信息
        /// </summary>
        [JsonProperty("CustomerAddresses")]
        public List<CustomerAddressDto> Addresses { get; set; }

        /// <summary>
        /// 门店图片
        /// </summary>
        public List<ShopPhotoDto> CustomerPhotos { get; set; }
    }

}
