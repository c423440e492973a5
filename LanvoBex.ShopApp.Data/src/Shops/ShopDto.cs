/*
 * Holds a customer store profile and its satellite records. ShopDto carries identity,
 * organisation, business line, channel, type and group data, and links optional extensions:
 * location and price set, photos, two extension records, addresses, key-account details, contacts
 * and employee links. Under #nullable enable, only the members marked nullable are expected to be
 * missing; KaCustomer and CustContacts are not.
 */
using LanvoBex.ShopApp.Data.Enums.Common;

#nullable enable

namespace LanvoBex.ShopApp.Data.Shops;
/// <summary>
/// The full store record. Each classification (channel, type, group, defined type) is given as an
/// id with its name and, for most, a code.
/// </summary>
public class ShopDto
{
    public long Id { get; set; }
    public DateTime CreateTime { get; set; }
    /// <summary>
    /// 保存刷新时间
    /// </summary>
    public DateTime ModifyTime { get; set; }
    public string Code { get; set; }
    /// <summary>
    /// 客户名
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// 客户简名
    /// </summary>
    public string SimpleName { get; set; }
    /// <summary>
    /// 品牌方客户,是客户名称表ntype1添加客户名称，会同步到客户名称中心
    /// </summary>
    public bool IsWelnoto { get; set; }
    public long BranchId { get; set; }
    public string BranchName { get; set; }
    public long DistributorId { get; set; }
    public string DistributorName { get; set; }
    public long CompanyId { get; set; }
    public string CompanyName { get; set; }
    /// <summary>
    /// 产品线0.全部1.成品油2.茶叶
    /// </summary>
    public BusinessLine BussLineId { get; set; }
    public string? BussLineName { get; set; }
    public string? BussLineCode { get; set; }
    public long CustChannelTypeId { get; set; }
    public string CustChannelTypeName { get; set; } = null!;
    public string CustChannelTypeCode { get; set; } = null!;
    public long CustTypeId { get; set; }
    public string CustTypeName { get; set; } = null!;
    public string CustTypeCode { get; set; } = null!;
    /// <summary>
    /// 成品油客户分组
    /// </summary>
    public long CustGroupId { get; set; }
    public string CustGroupName { get; set; }
    /// <summary>
    /// 客户自定义分类，茶叶
    /// </summary>
    public long CustDefinedTypeId { get; set; }
    /// <summary>
    /// 客户自定义分类，茶叶名称
    /// </summary>
    public string? CustDefinedTypeName { get; set; }
    /// <summary>
    /// 客户自定义分类，茶叶
    /// </summary>
    public string? CustDefinedTypeCode { get; set; }
    /// <summary>
    /// 来源系统 0 自编码 集团数字加客户编码 1 品牌方自编码 如果有商城客户 世10数字加商城客户Id（CrmCust表ntype1客户明细）
    /// </summary>
    public long SourceSysType { get; set; }
    public string SourceSysTypeDesc { get; set; }
    /// <summary>
    /// 客户状态-0锁定 1正常
    /// </summary>

    public int Status { get; set; }
    public string Remark { get; set; }
    public string? OrgName { get; set; }
    public string NTypeCustName { get; set; }
    /// <summary>
    /// 客户地址-省市区ID
    /// </summary>
    public long? RegionId { get; set; }

    /// <summary>
    /// Extensions are nullable and may be absent independently of one another.
    /// </summary>
    public CustomerExt? CustomerExt { get; set; }

    public List<ShopPhotoDto>? CustomerPhotos { get; set; }

    public CustomerFbExtDto? CustomerFbExt { get; set; }

    public CustomerCpExt? CustomerCpExt { get; set; }

    public List<ShopAddressDto>? CustomerAddresses { get; set; }

    /// <summary>
    /// Not marked nullable, unlike the neighbouring collections.
    /// </summary>
    public KaCustomerDto KaCustomer { get; set; }
    public List<CustContactsDto> CustContacts { get; set; }
    public List<CustomerEmployeeDto>? CustomerEmployeesRels { get; set; }
}

/// <summary>
/// Location and extra profile data. RegionId also appears on ShopDto, and both are nullable.
/// </summary>
public class CustomerExt
{
    /// <summary>
    /// Coordinates are nullable doubles, so a store may have none.
    /// </summary>
    public double? Longitude { get; set; }
    public double? Latitude { get; set; }

    public long? RegionId { get; set; }

    public string RegionFullPath { get; set; }

    public string RegionFullName { get; set; }
    /// <summary>
    /// 客户简称
    /// </summary>
    public string SimpleName { get; set; }
    public long PriceSetId { get; set; }
    //占地面积
    public decimal? TakeArea { get; set; }
    public string OtherReason { get; set; }
    public string ExtRemark { get; set; }
}

public class CustContactsDto
{
    public string Contactor { get; set; }
    public string Telephone { get; set; }
    public string Remark { get; set; }
}

public class CustomerFbExtDto
{
    public long CustId { get; set; }
    public long CustSmallTypeId { get; set; }
    public long CustTinyTypeId { get; set; }
    public string Remark { get; set; }
}
/// <summary>
/// OilShelfNum, OilGroundPromotion and IndependentCheckstand are nullable here. In UpdateShopDto,
/// IndependentCheckstand is a plain int defaulting to 0.
/// </summary>
public class CustomerCpExt
{
    public long CustId { get; set; }
    public long ParentCustId { get; set; }
    public long SettleCustId { get; set; }
    public long CustCodeId { get; set; }
    public decimal? OilShelfNum { get; set; }
    public decimal? OilGroundPromotion { get; set; }
    public int? IndependentCheckstand { get; set; }
    public string Remark { get; set; }
}
/// <summary>
/// Key-account details. Its numeric figures are nullable decimals, so unknown values stay null
/// rather than 0.
/// </summary>
public class KaCustomerDto
{
    #region 公司信息

    /// <summary>
    /// 老板姓名
    /// </summary>
    public string BossName { get; set; }

    /// <summary>
    /// 发展人姓名
    /// </summary>
    public string DevName { get; set; }

    /// <summary>
    /// 采购姓名
    /// </summary>
    public string PurchaseName { get; set; }

    /// <summary>
    /// 采购电话
    /// </summary>
    public string PurchasePhone { get; set; }

    /// <summary>
    /// 门店座位数
    /// </summary>
    public decimal? SeatsCount { get; set; }

    /// <summary>
    /// 翻台率
    /// </summary>
    public decimal? TurnoverRate { get; set; }

    /// <summary>
    /// 人均消费
    /// </summary>
    public decimal? PerConsumption { get; set; }

    /// <summary>
    /// 年营业额
    /// </summary>
    public decimal? YearTurnover { get; set; }

    /// <summary>
    /// 公司简介
    /// </summary>
    public string CompanyProfile { get; set; }

    #endregion
}
/// <summary>
/// Derives from the non-generic BaseDto and declares its own Id. PhotoTypeId defaults to 1, so a
/// photo sent without a type counts as type 1.
/// </summary>
public class ShopPhotoDto : BaseDto
{
    public long Id { get; set; }
    /// <summary>
    /// 图片位置原始参数
    /// </summary>
    public string PhotoKey { get; set; }
    /// <summary>
    /// 图片全路径
    /// </summary>
    public string PhotoUrl { get; set; }
    /// <summary>
    /// 1=门头照片 2=营业执照 3=食品流通许可证 4=主门口外立面含左右各3米 5=洗手台 6=油品冷藏柜
    /// </summary>
    public long PhotoTypeId { get; set; } = 1;
}
