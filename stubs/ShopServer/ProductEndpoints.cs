// Stand-in for the shop's REST backend: categories, product search and detail, favorites
// (IProductApi), and the pricing rules (flash sale, special price, full gift) the cart, the
// promotions and the orders share.
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Enums.Products;
using LanvoBex.ShopApp.Data.Product;
using LanvoBex.ShopApp.Data.Promotion;

namespace LanvoBex.ShopServer;

public static class ProductEndpoints
{
    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ShopStore>();

        app.On("GET", "/api/v1/product/categories/all", c =>
        {
            _ = c.User;
            var q = c.Query<ProductCategoryQueryDto>();
            return s.Categories
                .Where(t => (q.Hierarchy <= 0 || t.Hierarchy == q.Hierarchy) && (q.ParentId <= 0 || t.ParentId == q.ParentId))
                .Where(t => string.IsNullOrEmpty(q.Name) || t.Name.Contains(q.Name))
                .OrderBy(t => t.Sn)
                .Select(t => new ProductCategoryDto
                {
                    Id = t.Id, IsValid = true, ParentId = t.ParentId, Name = t.Name, Code = t.Code, Hierarchy = t.Hierarchy,
                    Image = t.Image, IsMallVisible = true, Sequence = t.Sn, ChildenCount = s.Categories.Count(x => x.ParentId == t.Id),
                })
                .ToList();
        });

        app.On("GET", "/api/v1/product/items/search", c =>
        {
            var user = c.User;
            var q = c.Query<ProductQueryDto>();
            var page = c.Query(new QueryPaginate());
            if (!string.IsNullOrWhiteSpace(q.ProdName))
            {
                var history = s.SearchHistory.TryGetValue(user.Id, out var h) ? h : s.SearchHistory[user.Id] = new List<string>();
                history.Remove(q.ProdName);
                history.Insert(0, q.ProdName);
                if (history.Count > 10)
                {
                    history.RemoveAt(10);
                }
            }
            return Search(s, user, q, page.Sort, page.Order).Page(page.PageNum, page.PageSize)
                .Select(p => ToItem(s, user, p)).ToList();
        });

        app.On("GET", "/api/v1/product/items/{id}", c =>
        {
            var user = c.User;
            var p = s.Product(c.Route("id"));
            var customer = c.Customer;
            var coupons = s.Coupons.Where(t => t.AppliesTo(p.Id)).Select(t => new ProductCouponDto
            {
                Id = t.Id, IsValid = true, Name = t.Name, Amount = t.Amount, ThresholdAmount = t.ThresholdAmount, Type = (CouponType)t.Type,
                ApplyType = t.ApplyType, Description = t.Description, EffectiveBeginTime = DateTime.Now, EffectiveEndTime = DateTime.Now.AddDays(t.EffectiveDays),
                ReceiveBeginTime = t.ReceiveBeginTime, ReceiveEndTime = t.ReceiveEndTime,
            }).ToList();
            return new ProductDetailDto
            {
                Id = p.Id, IsValid = true, ProdId = p.ProdId, CompanyId = s.Branch(customer.BranchId)?.CompanyId ?? 0,
                Desc = p.Desc, TotalStock = p.Stock, IsCollected = IsFavorite(s, user, p),
                SaleQuantityIn30Days = (int)p.Sales,
                Photos = Photos(p), Units = Units(p),
                UnitPrices = p.Units.Select(u =>
                {
                    var price = Pricing.Price(s, customer.Id, p, u);
                    var (miaosha, special) = (price.Promotion?.Kind == "Miaosha", price.Promotion?.Kind == "Special");
                    var gift = Pricing.FullGift(s, p, u);
                    return new ProductUnitPriceDto
                    {
                        ShopProductUnitId = u.Id, UnitType = (ProductUnitType)u.Type, UnitId = u.UnitId, UnitName = u.Name,
                        UnitFactor = p.InLargest(u), ShopProdCode = u.Code, ShopBarCode = u.BarCode, PriceSetId = customer.PriceSetId,
                        SalePrice = u.Price, OriginalPrice = u.Price, MinUnitFactor = p.InLargest(p.MinUnit), MinUnitName = p.MinUnit.Name,
                        InCartCount = s.Cart.Where(l => l.CustomerId == customer.Id && l.ProductId == p.Id && l.UnitId == u.Id).Sum(l => l.Quantity),
                        UserLimitCount = price.Promotion == null ? null : (int)price.Limit,
                        PromotionRemainingCount = price.Promotion == null ? null : (int)price.Remaining,
                        Promotion = new PromotionDto
                        {
                            MiaoshaId = miaosha ? price.Promotion.Id : null, MiaoshaPrice = miaosha ? price.Price : null,
                            MiaoshaStartTime = miaosha ? price.Promotion.StartTime : default, MiaoshaEndTime = miaosha ? price.Promotion.EndTime : default,
                            SpecialId = special ? price.Promotion.Id : null, SpecialPrice = special ? price.Price : null,
                            GiftPromotionId = gift?.Id, HaveCoupon = coupons.Count > 0, LimitBuyCount = price.Limit,
                            Activities = gift == null ? new() : new()
                            {
                                new PromotionActivityDto
                                {
                                    StartTime = gift.StartTime, EndTime = gift.EndTime, GiftPromotionName = gift.Name,
                                    Rules = new()
                                    {
                                        new PromotionRuleDto
                                        {
                                            StartTime = gift.StartTime, EndTime = gift.EndTime, PromotionId = gift.Id, Threshold = gift.Threshold,
                                            Gifts = new() { Gift(s, gift) },
                                        },
                                    },
                                },
                            },
                        },
                    };
                }).ToList(),
                Product = new ProductMetadataDto
                {
                    Code = p.SapCode, Name = p.Name, SimpleName = p.Name, SapCode = p.SapCode, IsWeight = p.IsWeight,
                    IsWelnoto = p.IsWelnoto, ProdBrandName = p.Brand, ProdSpecName = p.Spec,
                    ProdCategoryName = s.Categories.FirstOrDefault(t => t.Id == p.CategoryIds.LastOrDefault())?.Name,
                    MinBarCode = p.MinUnit.BarCode, Coupons = coupons,
                },
                Categorys = new()
                {
                    new ProductDetailCategoryDto
                    {
                        ShopProductId = p.Id.ToString(), IsValid = true,
                        FirstCategoryId = p.CategoryIds.ElementAtOrDefault(0), SecondCategoryId = p.CategoryIds.ElementAtOrDefault(1),
                        ThreeCategoryId = p.CategoryIds.ElementAtOrDefault(2),
                        FirstCategoryName = s.Categories.FirstOrDefault(t => t.Id == p.CategoryIds.ElementAtOrDefault(0))?.Name,
                        SecondCategoryName = s.Categories.FirstOrDefault(t => t.Id == p.CategoryIds.ElementAtOrDefault(1))?.Name,
                        ThreeCategoryName = s.Categories.FirstOrDefault(t => t.Id == p.CategoryIds.ElementAtOrDefault(2))?.Name,
                    },
                },
            };
        });

        app.On("POST", "/api/v1/product/collections/{id}", c =>
        {
            var p = s.Product(c.Route("id"));
            var set = Favorites(s, c.User);
            if (!set.Remove(p.Id))
            {
                set.Add(p.Id);
            }
            return true;
        });

        app.On("GET", "/api/v1/product/collections/count", c => Favorites(s, c.User).Count);
    }

    public static IEnumerable<ProductRecord> Search(ShopStore s, UserRecord user, ProductQueryDto q, string sort, int order)
    {
        IEnumerable<ProductRecord> items = s.Products;
        if (!string.IsNullOrWhiteSpace(q.ProdName))
        {
            items = items.Where(p => p.Name.Contains(q.ProdName, StringComparison.OrdinalIgnoreCase) || p.SapCode == q.ProdName
                                     || p.Units.Any(u => u.BarCode == q.ProdName));
        }
        if (!string.IsNullOrEmpty(q.SapCode)) items = items.Where(p => p.SapCode == q.SapCode);
        if (!string.IsNullOrEmpty(q.ShopBarCode)) items = items.Where(p => p.Units.Any(u => u.BarCode == q.ShopBarCode));
        if (q.ShopProductIds?.Count > 0) items = items.Where(p => q.ShopProductIds.Contains(p.Id));
        if (q.ExceptIds?.Count > 0) items = items.Where(p => !q.ExceptIds.Contains(p.Id));
        if (q.FirstCategoryIds?.Count > 0) items = items.Where(p => q.FirstCategoryIds.Contains(p.CategoryIds.ElementAtOrDefault(0)));
        if (q.SecondCategoryIds?.Count > 0) items = items.Where(p => q.SecondCategoryIds.Contains(p.CategoryIds.ElementAtOrDefault(1)));
        if (q.ThirdCategoryIds?.Count > 0) items = items.Where(p => q.ThirdCategoryIds.Contains(p.CategoryIds.ElementAtOrDefault(2)));
        if (q.IsWeight != null) items = items.Where(p => p.IsWeight == q.IsWeight);
        if (q.IsWelnoto != null) items = items.Where(p => p.IsWelnoto == q.IsWelnoto);
        if (q.IsShowInStock == true) items = items.Where(p => p.Stock > 0);
        if (q.CouponId > 0)
        {
            var coupon = s.Coupons.FirstOrDefault(t => t.Id == q.CouponId) ?? throw new ShopException("CouponNotFound", "优惠券不存在");
            items = items.Where(p => coupon.AppliesTo(p.Id));
        }
        switch (q.QueryType)
        {
            case ProductQueryType.Favorite:
                var favorites = Favorites(s, user);
                items = items.Where(p => favorites.Contains(p.Id));
                break;
            case ProductQueryType.MostFrequent:
                var bought = s.Orders.Where(o => o.CustomerId == user.CustomerId && o.Status != 4)
                    .SelectMany(o => o.Lines).Where(l => !l.IsGift).GroupBy(l => l.ProductId).ToDictionary(g => g.Key, g => g.Count());
                items = items.Where(p => bought.ContainsKey(p.Id)).OrderByDescending(p => bought[p.Id]);
                break;
            case ProductQueryType.Sales:
                items = items.OrderByDescending(p => p.Sales);
                break;
        }
        Func<ProductRecord, decimal> key = sort switch
        {
            "price" => p => p.MinUnit.Price,
            "sales" => p => p.Sales,
            _ => null,
        };
        if (key != null)
        {
            items = order == 1 ? items.OrderBy(key).ThenBy(p => p.Id) : items.OrderByDescending(key).ThenBy(p => p.Id);
        }
        return items;
    }

    public static ProductItemDto ToItem(ShopStore s, UserRecord user, ProductRecord p)
    {
        return new ProductItemDto
        {
            Id = p.Id, IsValid = true, Name = p.Name, SapCode = p.SapCode, IsWelnoto = p.IsWelnoto, IsWeight = p.IsWeight,
            TotalStock = p.Stock, IsCollected = IsFavorite(s, user, p), SalesQty = p.Sales, IsNewProduct = p.IsNew,
            Photos = Photos(p), Units = Units(p),
            Skus = p.Units.Select(u =>
            {
                var price = Pricing.Price(s, user.CustomerId, p, u);
                var promotion = price.Promotion ?? Pricing.FullGift(s, p, u);
                return new ProductSkuItemDto
                {
                    Id = u.Id, IsValid = true, Name = u.Name, Type = (ProductUnitType)u.Type, Factor = p.InLargest(u),
                    MinUnitFactor = p.InLargest(p.MinUnit), MinUnitName = p.MinUnit.Name, Price = u.Price, OriginalPrice = u.Price,
                    Quantity = s.Cart.Where(l => l.CustomerId == user.CustomerId && l.ProductId == p.Id && l.UnitId == u.Id).Sum(l => l.Quantity),
                    PromotionTotalCount = promotion == null ? null : Pricing.Item(promotion, p, u).TotalCount,
                    PromotionRemainingCount = promotion == null ? null : Pricing.Left(s, promotion, p, u),
                    Promotion = new ProductPromotion
                    {
                        MiaoshaPrice = price.Promotion?.Kind == "Miaosha" ? price.Price : 0,
                        SpecialPrice = price.Promotion?.Kind == "Special" ? price.Price : 0,
                        GiftPromotionId = Pricing.Active(s, "FullGift").FirstOrDefault(g => g.Items.Any(i => i.ProductId == p.Id))?.Id ?? 0,
                        HaveCoupon = s.Coupons.Any(t => t.AppliesTo(p.Id)),
                        LimitBuyCount = price.Limit,
                    },
                };
            }).ToList(),
        };
    }

    private static PromotionGiftDto Gift(ShopStore s, PromotionRecord gift) => new()
    {
        ShopProductId = gift.GiftProductId, ProductName = s.Product(gift.GiftProductId).Name, ShopProductUnitId = gift.GiftUnitId,
        UnitName = s.Product(gift.GiftProductId).Unit(gift.GiftUnitId).Name, GiftQty = gift.GiftQty,
    };

    private static List<ProductPhotoDto> Photos(ProductRecord p) =>
        new() { new ProductPhotoDto { Id = p.Id, IsValid = true, ImageType = PhotoType.Main, PhotoPath = p.Photo, PhotoPathUrl = p.Photo } };

    /// <summary>The product's units; ShopUnitId is the unit's own id (UnitId), not the product unit's (ShopProductUnitId) the SKUs carry.</summary>
    public static List<ProductUnitItemDto> Units(ProductRecord p) =>
        p.Units.Select(u => new ProductUnitItemDto { Id = u.UnitId, IsValid = true, UnitType = (ProductUnitType)u.Type, UnitId = u.UnitId, UnitName = u.Name, UnitFactor = p.InLargest(u) }).ToList();

    private static HashSet<long> Favorites(ShopStore s, UserRecord user) =>
        s.Favorites.TryGetValue(user.Id, out var set) ? set : s.Favorites[user.Id] = new HashSet<long>();

    private static bool IsFavorite(ShopStore s, UserRecord user, ProductRecord p) => Favorites(s, user).Contains(p.Id);
}

/// <summary>Prices of units under the running promotions, and how lines of goods are priced.</summary>
public static class Pricing
{
    public record UnitPrice(decimal Price, PromotionRecord Promotion, decimal Limit, decimal Remaining);

    public record Line(ProductRecord Product, UnitRecord Unit, decimal Qty, decimal OriginalPrice, decimal PromoPrice,
        decimal PromoQty, PromotionRecord Promotion, decimal Limit, bool IsGift)
    {
        public decimal Amount => IsGift ? 0 : PromoQty * PromoPrice + (Qty - PromoQty) * OriginalPrice;
        public decimal Price => IsGift || Qty == 0 ? 0 : Math.Round(Amount / Qty, 2);
    }

    public static IEnumerable<PromotionRecord> Active(ShopStore s, string kind) =>
        s.Promotions.Where(p => p.Kind == kind && p.StartTime <= DateTime.Now && DateTime.Now < p.EndTime);

    /// <summary>The flash-sale price wins over the special price; each holds up to its per-customer limit.</summary>
    public static UnitPrice Price(ShopStore s, long customerId, ProductRecord p, UnitRecord u)
    {
        foreach (var kind in new[] { "Miaosha", "Special" })
        {
            foreach (var promotion in Active(s, kind))
            {
                var item = Item(promotion, p, u);
                if (item == null)
                {
                    continue;
                }
                var remaining = Math.Max(0, item.LimitCount - Sold(s, promotion, p, u, customerId));
                if (remaining > 0)
                {
                    return new UnitPrice(item.Price, promotion, item.LimitCount, remaining);
                }
            }
        }
        return new UnitPrice(u.Price, null, 0, 0);
    }

    /// <summary>The promotion's item for the unit; null when the promotion does not offer it.</summary>
    public static PromotionItemRecord Item(PromotionRecord promotion, ProductRecord p, UnitRecord u) =>
        promotion.Items.FirstOrDefault(i => i.ProductId == p.Id && i.UnitId == u.Id);

    /// <summary>The running full-gift promotion that offers the unit; null without one.</summary>
    public static PromotionRecord FullGift(ShopStore s, ProductRecord p, UnitRecord u) =>
        Active(s, "FullGift").FirstOrDefault(g => Item(g, p, u) != null);

    /// <summary>Units bought at the promotion's price (for a full gift: in orders given its gift) in orders not cancelled:
    /// one customer's, or every customer's without one.</summary>
    static decimal Sold(ShopStore s, PromotionRecord promotion, ProductRecord p, UnitRecord u, long? customerId = null) =>
        s.Orders.Where(o => (customerId == null || o.CustomerId == customerId) && o.Status != 4)
            .SelectMany(o => promotion.Kind != "FullGift" ? o.Lines.Where(l => l.PromotionId == promotion.Id)
                : o.Lines.Any(l => l.PromotionId == promotion.Id) ? o.Lines.Where(l => !l.IsGift) : [])
            .Where(l => l.ProductId == p.Id && l.UnitId == u.Id).Sum(l => promotion.Kind != "FullGift" ? l.PromoQty : l.Qty);

    /// <summary>What is left of the units a promotion offers, every customer's orders counted.</summary>
    public static decimal Left(ShopStore s, PromotionRecord promotion, ProductRecord p, UnitRecord u) =>
        Math.Max(0, Item(promotion, p, u).TotalCount - Sold(s, promotion, p, u));

    /// <summary>Prices the lines and adds the gifts of the full-gift rules they reach.</summary>
    public static List<Line> Lines(ShopStore s, long customerId, IEnumerable<(long ProductId, long UnitId, decimal Qty)> goods)
    {
        var lines = new List<Line>();
        foreach (var (productId, unitId, qty) in goods)
        {
            var p = s.Product(productId);
            var u = p.Unit(unitId);
            var price = Price(s, customerId, p, u);
            lines.Add(new Line(p, u, qty, u.Price, price.Price, price.Promotion == null ? 0 : Math.Min(qty, price.Remaining),
                price.Promotion, price.Limit, false));
        }
        foreach (var gift in Active(s, "FullGift"))
        {
            var total = lines.Where(l => gift.Items.Any(i => i.ProductId == l.Product.Id && i.UnitId == l.Unit.Id)).Sum(l => l.Qty);
            var times = gift.Threshold > 0 ? Math.Floor(total / gift.Threshold) : 0;
            if (times > 0)
            {
                var gp = s.Product(gift.GiftProductId);
                lines.Add(new Line(gp, gp.Unit(gift.GiftUnitId), times * gift.GiftQty, 0, 0, 0, gift, 0, true));
            }
        }
        return lines;
    }

    /// <summary>Refuses lines whose quantity (in the smallest unit, gifts included) is more than the stock.</summary>
    public static string StockError(IEnumerable<Line> lines)
    {
        var short_ = lines.GroupBy(l => l.Product).FirstOrDefault(g => g.Sum(l => l.Qty * l.Unit.Factor) > g.Key.Stock);
        return short_ == null ? null : $"{short_.Key.Name} 库存不足，剩余 {short_.Key.Stock}{short_.Key.MinUnit.Name}";
    }
}
