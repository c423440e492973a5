/*
 * Declares the coupon and promotion queries of the business services. It covers coupon counts,
 * receiving a coupon, available and received coupon lists, seckill and full-gift time slots with
 * their products, special activities, hot-selling products, and matching promotions against chosen
 * units. Most coupon lists come in two overloads: one takes a full query DTO with paging, the
 * other just a coupon type and a size. Receiving a coupon and listing coupons are also offered as
 * observables beside the Task forms. List results are nullable, so callers must handle null as
 * well as an empty list.
 */
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Promotion;

namespace LanvoBex.ShopApp.Services;

/// <summary>
/// 优惠券与促销
/// </summary>
public interface IPromotionService : IBaseService
{
    Task<int> GetUsableCouponCountAsync(CancellationToken cancellationToken = default);

    Task<int> ReceiveCouponAsync(long id, CancellationToken cancellationToken = default);

    Task<List<CouponItemDto>?> GetCouponsAsync(CouponQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken = default);

    Task<List<CouponItemDto>?> GetCouponsAsync(CouponType type, int size, CancellationToken cancellationToken = default);

    Task<List<ReceivedCouponItemDto>?> GetReceivedCouponAsync(ReceivedCouponQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken = default);

    Task<List<ReceivedCouponItemDto>?> GetReceivedCouponAsync(CouponType type, int size, CancellationToken cancellationToken = default);

    Task<int> GetReceivedCouponCountAsync(ReceivedCouponQueryDto condition, CancellationToken cancellationToken = default);

    Task<int> GetReceivedCouponCountAsync(CouponType type, ReceivedCouponStatus? status, CancellationToken cancellationToken = default);

    Task<List<TimesAndRulesItemDto>?> GetSeckillTimesAndRulesAsync(TimeLimitSecondsKillQueryDto condition, CancellationToken cancellationToken = default);

    Task<List<ProductItemDto>?> GetTimeLimitSecondsListAsync(TimeLimitSecondsKillQueryDto condition, CancellationToken cancellationToken = default);

    Task<List<SpecialActivityDto>?> GetSpecialAcivityAsync(CancellationToken cancellationToken = default);

    Task<List<ProductItemDto>?> SearchSpeialProductAsync(SpecialQueryDto condition, CancellationToken cancellationToken = default);

    Task<List<TimesAndRulesItemDto>?> GetFullGiftTimesAndRulesAsync(QueryPaginate paginate, CancellationToken cancellationToken = default);

    Task<List<ProductItemDto>?> GetPromotionFullGiftProductAsync(SpecialQueryDto condition, CancellationToken cancellationToken = default);

    Task<List<ProductItemDto>?> SearchHotSellingProductAsync(QueryPaginate paginate, CancellationToken cancellationToken = default);

    /// <summary>
    /// Observable counterpart of ReceiveCouponAsync; unlike the Task form it takes no cancellation
    /// token.
    /// </summary>
    IObservable<int> ReceiveCouponObservable(long id);

    IObservable<List<CouponItemDto>> GetCouponsObservable(CouponQueryDto condition, QueryPaginate paginate);

    Task<PromotionMatchResultDto> MatchPromotionAsync(PromotionMatchRequestDto request, CancellationToken cancellationToken = default);

    /// <summary>
    /// Shorthand overload that takes a product id and a map of long keys to int counts instead of a
    /// request DTO.
    /// </summary>
    Task<PromotionMatchResultDto> MatchPromotionAsync(long productId, Dictionary<long, int> units, CancellationToken cancellationToken = default);
}
