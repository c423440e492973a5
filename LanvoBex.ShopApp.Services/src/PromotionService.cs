/*
 * Turns promotion REST calls into plain results. Each core method makes one IPromotionApi call and
 * unwraps the response with EnsureSuccess, and paged coupon queries keep only their Items list.
 * The convenience overloads build a query or request DTO from a few arguments and pass it to the
 * full overload, so the filter rules sit in those builders. The two Observable methods send the
 * same coupon calls through TaskToObservable. The only state is the client injected in the
 * constructor.
 */
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Promotion;
using LanvoBex.ShopApp.Rest;

using System.Reactive.Linq;
using LanvoBex.ShopApp.Services.Extensions;

namespace LanvoBex.ShopApp.Services;

public class PromotionService : IPromotionService, IBaseService
{
    readonly IPromotionApi _api;
    
    public PromotionService(IPromotionApi api)
    {
        _api = api;
    }

    /// <summary>
    /// 获取优惠券可领取数量
    /// </summary>
    public async Task<int> GetUsableCouponCountAsync(CancellationToken cancellationToken = default)
    {
        // Unlike the other methods, this one swallows failures. Any exception from the request or
        // from EnsureSuccess returns 0, so a caller cannot tell an error apart from a count of
        // zero.
        try
        {
            var response = await _api.GetUsableCouponCountAsync(cancellationToken);
            return response.EnsureSuccess();
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// 领取优惠券
    /// </summary>
    public async Task<int> ReceiveCouponAsync(long id, CancellationToken cancellationToken = default)
    {
        var response = await _api.ReceiveCouponAsync(id, cancellationToken);
        var result = response.EnsureSuccess();
        return result;
    }

    /// <summary>
    /// 获取优惠券
    /// </summary>
    public async Task<List<CouponItemDto>?> GetCouponsAsync(CouponQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken = default)
    {
        var response = await _api.GetCouponsAsync(condition, paginate, cancellationToken);
        // Only the Items of the paged result are returned. The null-conditional gives null when
        // EnsureSuccess yields no result, so callers must handle null as well as an empty list.
        return response.EnsureSuccess()?.Items;
    }
    
    public Task<List<CouponItemDto>?> GetCouponsAsync(CouponType type, int size, CancellationToken cancellationToken = default)
    {
        // Asks for statistics and filters to the one given type. For example, a type T with size
        // 10 queries up to 10 coupons of T, with offset 1 and limit 10.
        var condition = new CouponQueryDto()
                        {
                            Types = [type],
                            IsNeedStatistics = true
                        };
        var paginate = QueryPaginate.New().Offset(1).Limit(size);

        return GetCouponsAsync(condition, paginate, cancellationToken);
    }

    public async Task<List<ReceivedCouponItemDto>?> GetReceivedCouponAsync(ReceivedCouponQueryDto condition,
        QueryPaginate paginate,
        CancellationToken cancellationToken = default)
    {
        var response = await _api.GetReceivedCouponAsync(condition, paginate, cancellationToken);
        return response.EnsureSuccess()?.Items;
    }

    /// <summary>
    /// 获取商铺优惠券
    /// </summary>
    public Task<List<ReceivedCouponItemDto>?> GetReceivedCouponAsync(CouponType type,
        int size,
        CancellationToken cancellationToken = default)
    {
        // Restricts the query to unexpired received coupons of the given type whose status is
        // Default. Paging uses offset 1 and size as the limit.
        var condition = new ReceivedCouponQueryDto()
                        {
                            Types = [type],
                            IsExpired = false,
                            Statuses = [ReceivedCouponStatus.Default]
                        };

        var paginate = QueryPaginate.New().Offset(1).Limit(size);

        return GetReceivedCouponAsync(condition, paginate, cancellationToken);
    }

    /// <summary>
    /// 获取已领取优惠券数量
    /// </summary>
    public async Task<int> GetReceivedCouponCountAsync(ReceivedCouponQueryDto condition, CancellationToken cancellationToken = default)
    {
        var response = await _api.GetReceivedCouponCountAsync(condition, cancellationToken);
        return response.EnsureSuccess();
    }

    public Task<int> GetReceivedCouponCountAsync(CouponType type, ReceivedCouponStatus? status, CancellationToken cancellationToken = default)
    {
        var condition = new ReceivedCouponQueryDto();
        // CouponType.Unknown means no type filter: nothing is added to Types. For example,
        // (Unknown, null) sends a condition with no type and no status restriction.
        if (type != CouponType.Unknown)
        {
            condition.Types.Add(type);
        }
        
        // A null status leaves Statuses as the constructor set it. Any other value replaces it
        // with a one-element list.
        if (status != null)
        {
            condition.Statuses = [status.Value];
        }
        
        return GetReceivedCouponCountAsync(condition, cancellationToken);
    }

    /// <summary>
    /// 获取秒杀专区时间场次及营销规则列表
    /// </summary>
    public async Task<List<TimesAndRulesItemDto>?> GetSeckillTimesAndRulesAsync(TimeLimitSecondsKillQueryDto condition, CancellationToken cancellationToken = default)
    {
        // The seckill methods map to the Miaosha endpoints of the API and share the
        // TimeLimitSecondsKillQueryDto condition type.
        var response = await _api.GetPromotionMiaoshaTimesListAsync(condition, cancellationToken);
        var result = response.EnsureSuccess();
        return result;
    }

    /// <summary>
    /// 获取秒杀专区商品列表
    /// </summary>
    public async Task<List<ProductItemDto>?> GetTimeLimitSecondsListAsync(TimeLimitSecondsKillQueryDto condition, CancellationToken cancellationToken = default)
    {
        var response = await _api.GetPromotionMiaoshaProductsAsync(condition, cancellationToken);
        var result = response.EnsureSuccess();
        return result;
    }

    public async Task<List<SpecialActivityDto>?> GetSpecialAcivityAsync(CancellationToken cancellationToken = default)
    {
        var response = await _api.GetSpecialAcivityAsync(cancellationToken);
        var result = response.EnsureSuccess();
        return result;
    }


    /// <summary>
    /// Unlike the paged coupon queries, these product list methods return the EnsureSuccess result
    /// directly, without picking out Items.
    /// </summary>
    public async Task<List<ProductItemDto>?> SearchSpeialProductAsync(SpecialQueryDto condition, CancellationToken cancellationToken= default)
    {
        var response = await _api.SearchGetSpecialPriceProductAsync(condition, cancellationToken);
        var result = response.EnsureSuccess();
        return result;
    }

    public async Task<List<TimesAndRulesItemDto>?> GetFullGiftTimesAndRulesAsync(QueryPaginate paginate, CancellationToken cancellationToken = default)
    {
        var response = await _api.GetPromotionFullGiftTimesAndRulesProductAsync(paginate, cancellationToken);
        var result = response.EnsureSuccess();
        return result;
    }

    public async Task<List<ProductItemDto>?> GetPromotionFullGiftProductAsync(SpecialQueryDto condition, CancellationToken cancellationToken = default)
    {
        var response = await _api.GetPromotionFullGiftProductsAsync(condition, cancellationToken);
        var result = response.EnsureSuccess();
        return result;
    }

    public async Task<List<ProductItemDto>?> SearchHotSellingProductAsync( QueryPaginate paginate, CancellationToken cancellationToken = default)
    {
        var response = await _api.GetPromotionHotSellingAroundProductAsync(paginate, cancellationToken);
        var result = response.EnsureSuccess();
        return result;
    }
    
    #region 扩展
    
    public IObservable<int> ReceiveCouponObservable(long id)
    {
        // This method has no token parameter; the token c comes from TaskToObservable, not from
        // the caller.
        return this.TaskToObservable(c => _api.ReceiveCouponAsync(id, c));
    }

    /// <summary>
    /// 获取优惠券
    /// </summary>
    public IObservable<List<CouponItemDto>> GetCouponsObservable(CouponQueryDto condition,
                                                                 QueryPaginate paginate)
    {
        // Sends the same request as GetCouponsAsync, but the reduction to Items runs inside the
        // observable pipeline.
        return this.TaskToObservable(c => _api.GetCouponsAsync(condition, paginate, c))
            .Select(r => r.Items);
    }
    
    #endregion

    public async Task<PromotionMatchResultDto> MatchPromotionAsync(PromotionMatchRequestDto request,
                                                                   CancellationToken cancellationToken = default)
    {
        var response = await _api.MatchPromotionAsync(request, cancellationToken);
        return response.EnsureSuccess();
    }

    public Task<PromotionMatchResultDto> MatchPromotionAsync(long productId,
                                                             Dictionary<long, int> units,
                                                             CancellationToken cancellationToken = default)
    {
        var request = new PromotionMatchRequestDto();
        // Each dictionary entry becomes one line for the same product, keyed by unit. For
        // productId 5 and units {10: 2, 11: 1}, the request holds two lines: quantity 2 of unit 10
        // and quantity 1 of unit 11. A dictionary lets each unit appear only once, and an empty
        // one sends an empty request.
        foreach (var (unitId, quantity) in units)
        {
            request.Add(new PromotionMatchProductDto
            {
                ProductId = productId,
                Quantity = quantity,
                UnitId = unitId,
            });
        }

        return MatchPromotionAsync(request, cancellationToken);
    }
}
