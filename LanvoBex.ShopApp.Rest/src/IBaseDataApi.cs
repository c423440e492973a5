using System.Threading;

using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Common;

using Refit;

namespace LanvoBex.ShopApp.Rest
{
    /// <summary>
    /// 基础数据相关
    /// </summary>
    [Headers("Authorization: Bearer")]
    public interface IBaseDataApi
    {
        #region 机构

        /// <summary>
        /// 根据父级行政区划 ID 获取行政区划子级列表（如需获取全部省，参数为 1，其余省市区则传对应 ID）
        /// </summary>
        /// <param name="level">行政区划的层级 [0-国级，1-省级，2-市级，3-区级，4-镇级]</param>
        /// <param name="parentId">上级行政区划ID</param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/baseData/regions")]
        Task<ApiResponse<List<RegionDto>?>> GetRegionsAsync([AliasAs("level")] int level, [AliasAs("parentId")] long? parentId, CancellationToken cancellationToken);

        /// <summary>
        /// 搜索商家
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="paginate">分页</param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/baseData/lookupBranch")]
        Task<ApiResponse<List<BranchLookupDto>?>> LookupBranchAsync(BranchQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken);

        /// <summary>
        /// 搜索导购
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="paginate">分页</param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/baseData/lookupEmployee")]
        Task<ApiResponse<List<GenericLookupDto>?>> LookupEmployeeAsync(EmployeeQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken);

        /// <summary>
        /// 搜索周边门店(高德POI)
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <param name="paginate">分页</param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/baseData/searchAround")]
        Task<ApiResponse<List<AmapPoiCustomerDto>?>> SearchAroundAsync(AmapPoiSearchRequest condition, QueryPaginate paginate, CancellationToken cancellationToken);

        /// <summary>
        /// 获取客户资料
        /// </summary>
        /// <param name="id">客户 ID</param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/baseData/getCustomer")]
        Task<ApiResponse<CustomerDto?>> GetCustomerAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// 搜索关键词与推荐词
        /// </summary>
        /// <param name="searchKey">搜索关键词</param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/search/searchWord")]
        Task<ApiResponse<List<SearchKeyDto>?>> GetSearchKeyListAsync(string searchKey, CancellationToken cancellationToken);

        /// <summary>
        /// 查询个人搜索记录
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/search/getSearchHistroy")]
        Task<ApiResponse<List<string>?>> GetSearchHistroyListAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 获取搜索热词
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/search/hotWord")]
        Task<ApiResponse<List<SearchHotDto>?>> GetSearchHotListAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 获取当前客户信息
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/baseData/getCurrentCustomerInfo")]
        Task<ApiResponse<CustomerProfileDto?>> GetCustomerProfileAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 根据全称查询区域信息
        /// </summary>
        /// <param name="fullname"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/baseData/queryRegionByFullName")]
        Task<ApiResponse<RegionDto?>> QueryRegionByFullNameAsync(string fullname, CancellationToken cancellationToken);

        /// <summary>
        /// 经销商伙伴商城状态(启用停用)接口
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/status/checkDistrbutorMallStatus")]
        Task<ApiResponse<bool>> CheckDistrbutorMallStatusAsync(CancellationToken cancellationToken);
        #endregion
    }
}
