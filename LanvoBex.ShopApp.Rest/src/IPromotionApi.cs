using System.Threading;

using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Promotion;

using Refit;

namespace LanvoBex.ShopApp.Rest
{
    /// <summary>
    /// 活动促销相关
    /// </summary>
    [Headers("Authorization: Bearer")]
    public interface IPromotionApi
    {
        /// <summary>
        /// 用户优惠券个数
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/promotion/couponCount")]
        Task<ApiResponse<int>> GetUsableCouponCountAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 领取优惠券
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/promotion/receiveCoupon/{id}")]
        Task<ApiResponse<int>> ReceiveCouponAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// 优惠券列表
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="paginate"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/promotion/couponList")]
        Task<ApiResponse<PagedResultDto<CouponItemDto>?>> GetCouponsAsync(CouponQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken);

        /// <summary>
        /// 用户领取优惠券列表
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="paginate"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/promotion/receivedCoupon")]
        Task<ApiResponse<PagedResultDto<ReceivedCouponItemDto>?>> GetReceivedCouponAsync(ReceivedCouponQueryDto condition, QueryPaginate paginate, CancellationToken cancellationToken);

        /// <summary>
        /// 获取客户可使用优惠券总数
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/promotion/customerAvailableCoupons")]
        Task<ApiResponse<int>> GetReceivedCouponCountAsync(ReceivedCouponQueryDto condition, CancellationToken cancellationToken);

        /// <summary>
        /// 获取限时秒杀时间项
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/promotion/miaoshaTimesList")]
        Task<ApiResponse<List<TimesAndRulesItemDto>?>> GetPromotionMiaoshaTimesListAsync(TimeLimitSecondsKillQueryDto condition, CancellationToken cancellationToken);

        /// <summary>
        /// 获取限时秒杀商品
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/promotion/miaoshaProducts")]
        Task<ApiResponse<List<ProductItemDto>?>> GetPromotionMiaoshaProductsAsync(TimeLimitSecondsKillQueryDto condition, CancellationToken cancellationToken);

        /// <summary>
        /// 获取会员专享
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/promotion/specialAcivity")]
        Task<ApiResponse<List<SpecialActivityDto>?>> GetSpecialAcivityAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 条件搜索会员专享商品
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/promotion/specialProducts")]
        Task<ApiResponse<List<ProductItemDto>?>> SearchGetSpecialPriceProductAsync(SpecialQueryDto condition, CancellationToken cancellationToken);

        /// <summary>
        /// 获取满赠活动时间项
        /// </summary>
        /// <param name="paginate"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/promotion/fullGiftTimesAndRules")]
        Task<ApiResponse<List<TimesAndRulesItemDto>?>> GetPromotionFullGiftTimesAndRulesProductAsync(QueryPaginate paginate, CancellationToken cancellationToken);

        /// <summary>
        /// 条件搜索满赠商品
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/promotion/fullGiftProducts")]
        Task<ApiResponse<List<ProductItemDto>?>> GetPromotionFullGiftProductsAsync(SpecialQueryDto condition, CancellationToken cancellationToken);

        /// <summary>
        /// 获取热销产品
        /// </summary>
        /// <param name="paginate"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/promotion/hotSellingProducts")]
        Task<ApiResponse<List<ProductItemDto>?>> GetPromotionHotSellingAroundProductAsync(QueryPaginate paginate, CancellationToken cancellationToken);

        /// <summary>
        /// 匹配活动折扣
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/promotion/matchActivity")]
        Task<ApiResponse<PromotionMatchResultDto?>> MatchPromotionAsync(PromotionMatchRequestDto request, CancellationToken cancellationToken);
    }
}
