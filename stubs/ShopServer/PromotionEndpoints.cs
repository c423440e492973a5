// Stand-in for the shop's REST backend: coupons (with per-customer receive limits), flash sales,
// special prices, full-gift rules, hot sellers and promotion matching (IPromotionApi).
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Enums.Promotion;
using LanvoBex.ShopApp.Data.Promotion;

namespace LanvoBex.ShopServer;

public static class PromotionEndpoints
{
    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ShopStore>();

        app.On("GET", "/api/v1/promotion/couponCount", c =>
            s.ReceivedCoupons.Count(r => r.CustomerId == c.User.CustomerId && r.UseTime == null && r.EffectiveEndTime > DateTime.Now));

        app.On("POST", "/api/v1/promotion/receiveCoupon/{id}", c =>
        {
            var coupon = s.Coupons.FirstOrDefault(t => t.Id == c.Route("id")) ?? throw new ShopException("CouponNotFound", "优惠券不存在");
            var customerId = c.User.CustomerId;
            var received = s.ReceivedCoupons.Count(r => r.CustomerId == customerId && r.CouponId == coupon.Id);
            if (received >= coupon.MaxReceiveQuantity)
            {
                throw new ShopException("ReceiveLimit", "已达到领取上限");
            }
            s.ReceivedCoupons.Add(new ReceivedCouponRecord
            {
                Id = s.NextId(), CustomerId = customerId, CouponId = coupon.Id, ReceiveTime = DateTime.Now,
                EffectiveEndTime = DateTime.Now.AddDays(coupon.EffectiveDays),
            });
            return coupon.MaxReceiveQuantity - received - 1;
        });

        app.On("GET", "/api/v1/promotion/couponList", c =>
        {
            var q = c.Query<CouponQueryDto>();
            var page = c.Query(new QueryPaginate());
            var customerId = c.User.CustomerId;
            var list = s.Coupons
                .Where(t => q.Types == null || q.Types.Count == 0 || q.Types.Contains(CouponType.All) || q.Types.Contains((CouponType)t.Type))
                .Where(t => q.ShopProductIds == null || q.ShopProductIds.Count == 0 || t.ApplyType != 3 || t.ProductIds.Intersect(q.ShopProductIds).Any())
                .Where(t => q.IsReceiveable != true || Received(s, customerId, t) < t.MaxReceiveQuantity)
                .ToList();
            return new PagedResultDto<CouponItemDto>
            {
                TotalCount = list.Count,
                Items = list.Page(page.PageNum, page.PageSize).Select(t => new CouponItemDto
                {
                    Id = t.Id, IsValid = true, Name = t.Name, Amount = t.Amount, ThresholdAmount = t.ThresholdAmount, Type = (CouponType)t.Type,
                    ApplyType = t.ApplyType, Description = t.Description, Status = ReceivableCouponStatus.Issued, IssueType = CouponIssueType.Manual,
                    EffectiveDays = t.EffectiveDays, EffectiveType = CouponEffectiveType.EffectiveDays,
                    ReceiveBeginTime = t.ReceiveBeginTime, ReceiveEndTime = t.ReceiveEndTime,
                    Scope = t.ApplyType == 3 ? CouponUsageScope.Product : CouponUsageScope.AllProducts, MaxReceiveQuantity = t.MaxReceiveQuantity,
                    CustomerStatistics = q.IsNeedStatistics
                        ? new CouponCustomerStatisticsDto
                        {
                            CustomerId = customerId, CouponId = t.Id, ReveiveCount = Received(s, customerId, t),
                            ReceiveSumAmount = Received(s, customerId, t) * t.Amount,
                            UsedCount = s.ReceivedCoupons.Count(r => r.CustomerId == customerId && r.CouponId == t.Id && r.UseTime != null),
                        }
                        : null,
                }).ToList(),
            };
        });

        app.On("GET", "/api/v1/promotion/receivedCoupon", c =>
        {
            var list = Mine(s, c, c.Query<ReceivedCouponQueryDto>()).OrderByDescending(r => r.ReceiveTime).ToList();
            var page = c.Query(new QueryPaginate());
            return new PagedResultDto<ReceivedCouponItemDto>
            {
                TotalCount = list.Count,
                Items = list.Page(page.PageNum, page.PageSize).Select(r =>
                {
                    var t = s.Coupons.First(x => x.Id == r.CouponId);
                    return new ReceivedCouponItemDto
                    {
                        Id = r.Id, IsValid = true, CouponId = t.Id, Name = t.Name, Amount = t.Amount, ThresholdAmount = t.ThresholdAmount,
                        Type = (CouponType)t.Type, ApplyType = t.ApplyType, Description = t.Description, Status = ReceivableCouponStatus.Issued,
                        ReceiveTime = r.ReceiveTime, UseTime = r.UseTime, EffectiveDays = t.EffectiveDays,
                        EffectiveBeginTime = r.ReceiveTime, EffectiveEndTime = r.EffectiveEndTime,
                    };
                }).ToList(),
            };
        });

        app.On("GET", "/api/v1/promotion/customerAvailableCoupons", c => Mine(s, c, c.Query<ReceivedCouponQueryDto>()).Count());

        app.On("GET", "/api/v1/promotion/miaoshaTimesList", c =>
        {
            _ = c.User;
            var q = c.Query<TimeLimitSecondsKillQueryDto>();
            return Times(s, "Miaosha").Where(p => q.PromotionId <= 0 || p.Id == q.PromotionId)
                .Where(p => (p.StartTime <= DateTime.Now) == (q.Status == PromotionStatus.Underway))
                .Page(q.PageNum, q.PageSize <= 0 ? int.MaxValue : q.PageSize).ToList();
        });

        app.On("GET", "/api/v1/promotion/miaoshaProducts", c =>
        {
            var q = c.Query<TimeLimitSecondsKillQueryDto>();
            return Products(s, c, "Miaosha", q.PromotionId, q.PageNum, q.PageSize);
        });

        app.On("GET", "/api/v1/promotion/specialAcivity", c =>
        {
            _ = c.User;
            return Pricing.Active(s, "Special").Select(p => new SpecialActivityDto { Id = p.Id, Name = p.Name }).ToList();
        });

        app.On("GET", "/api/v1/promotion/specialProducts", c =>
        {
            var q = c.Query<SpecialQueryDto>();
            return Products(s, c, "Special", q.PromotionId, q.PageNum, q.PageSize);
        });

        app.On("GET", "/api/v1/promotion/fullGiftTimesAndRules", c =>
        {
            _ = c.User;
            var page = c.Query(new QueryPaginate());
            return Times(s, "FullGift").Page(page.PageNum, page.PageSize).ToList();
        });

        app.On("GET", "/api/v1/promotion/fullGiftProducts", c =>
        {
            var q = c.Query<SpecialQueryDto>();
            return Products(s, c, "FullGift", q.PromotionId, q.PageNum, q.PageSize);
        });

        app.On("GET", "/api/v1/promotion/hotSellingProducts", c =>
        {
            var user = c.User;
            var page = c.Query(new QueryPaginate());
            return s.Products.Where(p => p.Stock > 0).OrderByDescending(p => p.Sales).ThenBy(p => p.Id)
                .Page(page.PageNum, page.PageSize).Select(p =>
                {
                    // The other shops that ordered it.
                    var item = ProductEndpoints.ToItem(s, user, p);
                    item.CustNames = s.Orders.Where(o => o.CustomerId != user.CustomerId && o.Status != 4 && o.Lines.Any(l => l.ProductId == p.Id && !l.IsGift))
                        .Select(o => s.Customer(o.CustomerId).Name).Distinct().ToList();
                    item.CustCount = item.CustNames.Count;
                    return item;
                }).ToList();
        });

        app.On("POST", "/api/v1/promotion/matchActivity", c =>
        {
            var request = c.Body<List<PromotionMatchProductDto>>();
            var lines = Pricing.Lines(s, c.User.CustomerId, request.Where(r => r.Quantity > 0).Select(r => (r.ProductId, r.UnitId, r.Quantity)));
            return new PromotionMatchResultDto { FinalPrice = lines.Sum(l => l.Amount) };
        });
    }

    private static int Received(ShopStore s, long customerId, CouponRecord t) =>
        s.ReceivedCoupons.Count(r => r.CustomerId == customerId && r.CouponId == t.Id);

    private static IEnumerable<ReceivedCouponRecord> Mine(ShopStore s, Ctx c, ReceivedCouponQueryDto q)
    {
        var now = DateTime.Now;
        return s.ReceivedCoupons.Where(r => r.CustomerId == c.User.CustomerId)
            .Where(r => q.Types == null || q.Types.Count == 0 || q.Types.Contains(CouponType.All) || q.Types.Contains((CouponType)s.Coupons.First(t => t.Id == r.CouponId).Type))
            .Where(r => q.Statuses == null || q.Statuses.Count == 0
                        || q.Statuses.Contains(r.UseTime == null ? ReceivedCouponStatus.Unused : ReceivedCouponStatus.Used))
            .Where(r => q.IsExpired == null || (r.UseTime == null && r.EffectiveEndTime <= now) == q.IsExpired)
            .Where(r => q.ShopProductId is null or 0 || s.Coupons.First(t => t.Id == r.CouponId) is var t && t.AppliesTo(q.ShopProductId.Value));
    }

    private static IEnumerable<TimesAndRulesItemDto> Times(ShopStore s, string kind) =>
        Pricing.Active(s, kind).Concat(s.Promotions.Where(p => p.Kind == kind && p.StartTime > DateTime.Now)).OrderBy(p => p.StartTime)
            .Select(p => new TimesAndRulesItemDto
            {
                Id = p.Id, StartTime = p.StartTime, EndTime = p.EndTime, Name = p.Name, RuleType = PromotionRuleTypeEnum.Repeated,
                Rules = kind != "FullGift" ? new() : new()
                {
                    new Rule
                    {
                        Id = p.Id, IsValid = true, PromotionId = p.Id, Threshold = (long)p.Threshold, HitCount = 1,
                        Gifts = new[]
                        {
                            new GiftDto
                            {
                                Id = p.GiftProductId, IsValid = true, ShopProductId = p.GiftProductId, ProductName = s.Product(p.GiftProductId).Name,
                                ShopProductUnitId = p.GiftUnitId, UnitName = s.Product(p.GiftProductId).Unit(p.GiftUnitId).Name,
                                GiftQty = (long)p.GiftQty, ImgUrl = s.Product(p.GiftProductId).Photo,
                            },
                        },
                    },
                },
            });

    private static List<ProductItemDto> Products(ShopStore s, Ctx c, string kind, long promotionId, int pageNum, int pageSize)
    {
        var user = c.User;
        var promotion = s.Promotions.FirstOrDefault(p => p.Kind == kind && (promotionId <= 0 || p.Id == promotionId))
                        ?? throw new ShopException("PromotionNotFound", "活动不存在");
        return promotion.Items.Select(i => i.ProductId).Distinct().Select(s.Product)
            .Page(pageNum, pageSize).Select(p => ProductEndpoints.ToItem(s, user, p)).ToList();
    }
}
