/*
 * Fetches reference data through IBaseDataApi and unwraps each response with EnsureSuccess:
 * regions, branches, employees, customers, search keywords and history, nearby POI stores, the
 * customer profile and mall status. Regions take one of two paths. A level above zero goes
 * straight to the API, while zero or less reads the full region list through RegionCacheService,
 * keyed to the configured CacheDirectory, and filters it in memory. The customer profile call is
 * wrapped in a Polly retry policy, and QueryRegionByFullNameAsync unwraps with HandleResponse
 * instead.
 */
using System.Net.Sockets;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Common;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Rest.Extensions;
using LanvoBex.Mobile.Core;
using Microsoft.Extensions.Options;
using Polly;
using Refit;

namespace LanvoBex.ShopApp.Services
{
    /// <summary>
    /// 基础数据服务
    /// </summary>
    public class BaseDataService : IBaseDataService, IBaseService
    {
        /// <summary>
        /// 服务端配置
        /// </summary>
        private readonly ServiceOptions _options;

        /// <summary>
        /// 基础数据Api接口
        /// </summary>
        private readonly IBaseDataApi _baseDataApi;

        public BaseDataService(IOptions<ServiceOptions> options, IBaseDataApi baseDataApi)
        {
            // options.Value is read once here, so a later change to ServiceOptions, such as a new
            // CacheDirectory, is not seen by this instance.
            _options = options.Value;
            _baseDataApi = baseDataApi;
        }

        /// <summary>
        /// 获取下级地区信息
        /// </summary>
        /// <param name="level">地区级别 省1/市2/区3</param>
        /// <param name="parentId">父级地区Id</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<List<RegionDto>> GetRegionsAsync(int level, long? parentId = null, CancellationToken cancellationToken = default)
        {
            // For example, level 2 with parentId 5 asks the server directly for the level-2
            // regions under region 5, with no caching.
            if (level > 0)
            {
                return await _baseDataApi.GetRegionsAsync(level, parentId, cancellationToken).ContinueWith(task =>
                {
                    return task.Result.EnsureSuccess();
                });
            }
            else
            {
                //olny available to cache region
                var items = await RegionCacheService.GetRegionsAsync(_options.CacheDirectory, () =>
                {
                    // The cache loader always requests level 3 with no parent, whatever the caller
                    // passed. The caller's arguments are applied afterwards by the filters below.
                    return _baseDataApi.GetRegionsAsync(3, null, cancellationToken: cancellationToken).ContinueWith(task =>
                    {
                        return task.Result.EnsureSuccess();
                    }, cancellationToken);
                });

                // parentId > 0 is false for null, zero or negative ids, so those keep every cached
                // region. For example, level 0 with parentId 5 keeps only regions whose ParentId
                // is 5, sorted ascending by Id.
                return items.WhereIf(level > 0, item => item.Level == level).WhereIf(parentId > 0, item => item.ParentId == parentId.Value).OrderBy(t => t.Id).ToList();
            }
        }

        /// <summary>
        /// 获取区域内分销商
        /// </summary>
        /// <param name="regionId">地区Id</param>
        /// <param name="keyword">关键字(传递空白字符时不进行区分)</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<List<BranchLookupDto>> GetBranchesOfRegionAsync(long regionId, string keyword, CancellationToken cancellationToken = default)
        {
            // keyword goes into CodeName unchanged and is not trimmed or checked here.
            var condition = new BranchQueryDto { RegionId = regionId, CodeName = keyword };
            // One page is requested using QueryPaginate.Maximum, and no further pages are fetched.
            var response = await _baseDataApi.LookupBranchAsync(condition, QueryPaginate.Maximum, cancellationToken);
            return response.EnsureSuccess();
        }

        /// <summary>
        /// 搜索周边门店(高德POI)
        /// </summary>
        public async Task<List<AmapPoiCustomerDto>> SearchAroundAsync(AmapPoiSearchRequest request, int pageNum, int pageSize, CancellationToken cancellationToken = default)
        {
            var response = await _baseDataApi.SearchAroundAsync(request, new QueryPaginate(pageNum, pageSize), cancellationToken);
            // A null payload becomes an empty list so callers can enumerate the result without a
            // null check; pageNum and pageSize are passed through unchecked.
            return response.EnsureSuccess() ?? new List<AmapPoiCustomerDto>();
        }

        /// <summary>
        /// 获取区域内员工
        /// </summary>
        /// <param name="companyId">公司Id</param>
        /// <param name="distributorId">分销商Id</param>
        /// <param name="branchId">门店Id</param>
        /// <param name="keyword">关键字(传递空白字符时不进行区分)</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<List<GenericLookupDto>> GetEmployeesOfDistributorAsync(long companyId, long distributorId, long branchId, string keyword, CancellationToken cancellationToken = default)
        {
            var condition = new EmployeeQueryDto { CompanyId = companyId, DistributorId = distributorId, BranchId = branchId, NameOrCode = keyword };
            var response = await _baseDataApi.LookupEmployeeAsync(condition, QueryPaginate.Maximum, cancellationToken);
            return response.EnsureSuccess();
        }

        /// <summary>
        /// 加载客户信息
        /// </summary>
        /// <param name="id">用户Id</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<CustomerDto> GetCustomerAsync(long id, CancellationToken cancellationToken = default)
        {
            var response = await _baseDataApi.GetCustomerAsync(id, cancellationToken);
            return response.EnsureSuccess();
        }

        /// <summary>
        /// 获取热门搜索关键词
        /// </summary>
        /// <param name="keyWords">关键词</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<List<SearchKeyDto>> GetSearchKeyListAsync(string keyWords = null, CancellationToken cancellationToken = default)
        {
            // This ContinueWith is given no cancellationToken, unlike the region cache loader, but
            // the token still reaches the API call itself.
            return await _baseDataApi.GetSearchKeyListAsync(keyWords, cancellationToken).ContinueWith(task =>
            {
                return task.Result.EnsureSuccess();
            });
        }

        /// <summary>
        /// 获取搜索历史记录
        /// </summary>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<List<string>> GetSearchHistroyAsync(CancellationToken cancellationToken = default)
        {
            return await _baseDataApi.GetSearchHistroyListAsync(cancellationToken).ContinueWith(task =>
            {
                return task.Result.EnsureSuccess();
            });
        }

        /// <summary>
        /// 获取热门搜索关键词
        /// </summary>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<List<SearchHotDto>> GetSearchHotAsync(CancellationToken cancellationToken = default)
        {
            return await _baseDataApi.GetSearchHotListAsync(cancellationToken).ContinueWith(task =>
             {
                 return task.Result.EnsureSuccess();
             });
        }

        /// <summary>
        ///  获取用户Profile信息
        /// </summary>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<CustomerProfileDto> GetCustomerProfileAsync(CancellationToken cancellationToken = default)
        {
            // 正对超时、Socket中断异常进行重试处理
            var policy = Policy.Handle<TimeoutException>().Or<SocketException>().RetryAsync(3);

            // RetryAsync(3) allows three retries after the first try, so there are up to four
            // calls in total when each throws TimeoutException or SocketException. The retries
            // have no delay. Because EnsureSuccess runs inside the delegate, its exceptions also
            // go through the policy, and any other exception type propagates on first occurrence.
            // The policy is built anew on every call, so no retry state is shared.
            return await policy.ExecuteAsync(async () =>
            {
                var response = await _baseDataApi.GetCustomerProfileAsync(cancellationToken);
                var result = response.EnsureSuccess();
                return result;
            });
        }

        /// <summary>
        /// 通过省市区县全称获取地区Id
        /// </summary>
        /// <param name="fullname">全称</param>
        /// <param name="cancellationToken">取消标记</param>
        /// <returns></returns>
        public async Task<RegionDto> QueryRegionByFullNameAsync(string fullname, CancellationToken cancellationToken = default)
        {
            return await _baseDataApi.QueryRegionByFullNameAsync(fullname, cancellationToken).ContinueWith(task =>
            {
                // HandleResponse, not EnsureSuccess, unwraps this response. The continuation is
                // registered with cancellationToken, so cancelling before the API task completes
                // cancels the awaited task.
                return task.Result.HandleResponse();
            }, cancellationToken);
        }


        /// <summary>
        /// 判断服务端是否开启经销商微商城
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<bool> CheckDistrbutorMallStatusAsync(CancellationToken cancellationToken = default)
        {
            var response = await _baseDataApi.CheckDistrbutorMallStatusAsync(cancellationToken);
            // The payload itself is the boolean answer, unlike the account methods that return a
            // fixed true.
            return response.EnsureSuccess();
        }
    }
}
