/*
 * Declares the lookups for shared reference data: regions, branches within a region, employees of
 * a distributor, nearby POI stores, customers, a customer profile that takes no id, search
 * keywords, history and hot terms, and a distributor mall status check. Every member returns a
 * task and takes an optional cancellation token, so a caller that wants an observable must wrap
 * the call with TaskToObservable.
 */
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Common;

namespace LanvoBex.ShopApp.Services;

/// <summary>
/// Inherits IBaseService, which is the receiver type of the TaskToObservable extension.
/// </summary>
public interface IBaseDataService : IBaseService
{
    Task<List<RegionDto>> GetRegionsAsync(int level, long? parentId = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// 查询公司下经销商已启用且为分支机构
    /// </summary>
    /// <param name="regionId">省ID</param>
    /// <param name="keyword">查询关键字</param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<List<BranchLookupDto>> GetBranchesOfRegionAsync(long regionId, string keyword, CancellationToken cancellationToken = default);

    /// <summary>
    /// 员工下拉
    /// </summary>
    /// <param name="companyId"></param>
    /// <param name="distributorId"></param>
    /// <param name="branchId"></param>
    /// <param name="keyword"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<List<GenericLookupDto>> GetEmployeesOfDistributorAsync(long companyId, long distributorId, long branchId, string keyword, CancellationToken cancellationToken = default);

    /// <summary>
    /// 搜索周边门店(高德POI)
    /// </summary>
    Task<List<AmapPoiCustomerDto>> SearchAroundAsync(AmapPoiSearchRequest request, int pageNum, int pageSize, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取客户信息
    /// </summary>
    /// <param name="id"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<CustomerDto> GetCustomerAsync(long id, CancellationToken cancellationToken = default);

    /// <summary>
    /// keyWords is nullable and defaults to null, so callers may leave it out.
    /// </summary>
    Task<List<SearchKeyDto>> GetSearchKeyListAsync(string? keyWords = default, CancellationToken cancellationToken = default);

    Task<List<string>> GetSearchHistroyAsync(CancellationToken cancellationToken = default);

    Task<List<SearchHotDto>> GetSearchHotAsync(CancellationToken cancellationToken = default);

    Task<CustomerProfileDto> GetCustomerProfileAsync(CancellationToken cancellationToken = default);



    /// <summary>
    /// Looks a region up by its full name text instead of by level and parent id.
    /// </summary>
    Task<RegionDto> QueryRegionByFullNameAsync(string fullname, CancellationToken cancellationToken = default);
    Task<bool> CheckDistrbutorMallStatusAsync(CancellationToken cancellationToken = default);
}
