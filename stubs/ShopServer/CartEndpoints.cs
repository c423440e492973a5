// Stand-in for the shop's REST backend: the shopping cart (IShoppingCartApi). Quantities are
// checked against stock in the smallest unit; amounts come from Pricing.
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.ShoppingCart;

namespace LanvoBex.ShopServer;

public static class CartEndpoints
{
    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ShopStore>();

        app.On("GET", "/api/v1/shoppingCart/list", c =>
        {
            var lines = Filter(s, c, c.Query<ShoppingCartQueryDto>()).ToList();
            var page = c.Query(new QueryPaginate());
            return new PagedResultDto<ShoppingCartItemDto>
            {
                TotalCount = lines.Count,
                Items = lines.Page(page.PageNum, page.PageSize).Select(l => ToItem(s, c, l)).ToList(),
            };
        });

        app.On("GET", "/api/v1/shoppingCart/count", c => Filter(s, c, c.Query<ShoppingCartQueryDto>()).Count());

        app.On("POST", "/api/v1/shoppingCart/update", c =>
        {
            var customerId = c.User.CustomerId;
            var requests = c.Body<List<ShoppingCartUpdateDto>>();
            var planned = s.Cart.Where(l => l.CustomerId == customerId)
                .ToDictionary(l => (l.ProductId, l.UnitId), l => l.Quantity);
            foreach (var r in requests)
            {
                var product = s.Product(r.ProductId);
                product.Unit(r.UnitId);
                planned.TryGetValue((r.ProductId, r.UnitId), out var old);
                var qty = r.FinalQuantity ?? old + (r.ChangeQuantity ?? 0);
                planned[(r.ProductId, r.UnitId)] = Math.Max(0, qty);
            }
            foreach (var product in requests.Select(r => s.Product(r.ProductId)).Distinct())
            {
                var need = planned.Where(e => e.Key.ProductId == product.Id).Sum(e => e.Value * product.Unit(e.Key.UnitId).Factor);
                if (need > product.Stock)
                {
                    throw new ShopException("StockShortage", $"{product.Name} 库存不足，剩余 {product.Stock}{product.MinUnit.Name}");
                }
            }
            var results = new List<ShopShoppingCartUpdateResultDto>();
            foreach (var r in requests)
            {
                var qty = planned[(r.ProductId, r.UnitId)];
                var line = s.Cart.FirstOrDefault(l => l.CustomerId == customerId && l.ProductId == r.ProductId && l.UnitId == r.UnitId);
                if (qty <= 0)
                {
                    if (line != null) s.Cart.Remove(line);
                }
                else if (line == null)
                {
                    line = new CartLine { Id = s.NextId(), CustomerId = customerId, ProductId = r.ProductId, UnitId = r.UnitId, Quantity = qty };
                    s.Cart.Add(line);
                }
                else
                {
                    line.Quantity = qty;
                }
                results.Add(new ShopShoppingCartUpdateResultDto
                {
                    CustomerId = customerId, Id = line?.Id ?? 0, PriceSetId = c.Customer.PriceSetId, ShopProductId = r.ProductId,
                    ShopProductUnitId = r.UnitId, IsSuccess = true,
                });
            }
            return results;
        });

        app.On("DELETE", "/api/v1/shoppingCart/remove/{id}", c =>
        {
            var line = s.Cart.FirstOrDefault(l => l.Id == c.Route("id") && l.CustomerId == c.User.CustomerId)
                       ?? throw new ShopException("CartLineNotFound", "购物车中没有此商品");
            s.Cart.Remove(line);
            return true;
        });

        app.On("POST", "/api/v1/shoppingCart/cleanup", c =>
        {
            var customerId = c.User.CustomerId;
            s.Cart.RemoveAll(l => l.CustomerId == customerId);
            return true;
        });

        app.On("POST", "/api/v1/shoppingCart/calculateAmount", c =>
        {
            var lines = Pricing.Lines(s, c.User.CustomerId, Selected(s, c).Select(l => (l.ProductId, l.UnitId, l.Quantity)));
            var original = lines.Sum(l => l.Qty * l.OriginalPrice);
            var total = lines.Sum(l => l.Amount);
            return new ShoppingCartCalculateResultDto
            {
                OriginalAmount = original,
                DiscountAmount = original - total,
                TotalAmount = total,
                Freight = OrderEndpoints.Freight(s, total, true),
                Details = lines.Select(ToDetail).ToList(),
                FreightTogether = new ShoppingCartFreightTogetherDto
                {
                    IsNeedDisplay = total < s.FreeFreightAmount,
                    MoneyOrQtyName = "元",
                    FreeMoneyOrQty = s.FreeFreightAmount,
                    ShortMoneyOrQty = Math.Max(0, s.FreeFreightAmount - total),
                },
            };
        });

        app.On("POST", "/api/v1/shoppingCart/check", c =>
        {
            var selected = Selected(s, c);
            var items = new List<ShoppingCartCheckResultDetail>();
            foreach (var line in selected)
            {
                var p = s.Product(line.ProductId);
                var need = selected.Where(l => l.ProductId == p.Id).Sum(l => l.Quantity * p.Unit(l.UnitId).Factor);
                if (need > p.Stock)
                {
                    items.Add(new ShoppingCartCheckResultDetail { Id = line.Id, ErrorMessage = $"{p.Name} 库存不足，剩余 {p.Stock}{p.MinUnit.Name}" });
                }
            }
            return new ShoppingCartCheckResultDto { ErrorMessage = items.FirstOrDefault()?.ErrorMessage, Items = items };
        });
    }

    private static IEnumerable<CartLine> Filter(ShopStore s, Ctx c, ShoppingCartQueryDto q)
    {
        var customerId = c.User.CustomerId;
        return s.Cart.Where(l => l.CustomerId == customerId)
            .Where(l => q.Ids == null || q.Ids.Count == 0 || q.Ids.Contains(l.Id))
            .Where(l => q.ProductIds == null || q.ProductIds.Count == 0 || q.ProductIds.Contains(l.ProductId))
            .Where(l => q.IsWeight == null || s.Product(l.ProductId).IsWeight == q.IsWeight)
            .Where(l => q.IsWelnoto == null || s.Product(l.ProductId).IsWelnoto == q.IsWelnoto);
    }

    /// <summary>The caller's cart lines named by the id array in the body; an unknown id is refused.</summary>
    private static List<CartLine> Selected(ShopStore s, Ctx c)
    {
        var ids = c.Body<List<long>>();
        var customerId = c.User.CustomerId;
        if (ids.Count == 0)
        {
            throw new ShopException("NoSelection", "请选择下单商品");
        }
        return ids.Distinct().Select(id => s.Cart.FirstOrDefault(l => l.Id == id && l.CustomerId == customerId)
                                           ?? throw new ShopException("CartLineNotFound", "购物车商品已变化，请刷新")).ToList();
    }

    private static ShoppingCartItemDto ToItem(ShopStore s, Ctx c, CartLine l)
    {
        var p = s.Product(l.ProductId);
        var u = p.Unit(l.UnitId);
        var price = Pricing.Price(s, l.CustomerId, p, u);
        return new ShoppingCartItemDto
        {
            Id = l.Id, IsValid = true, CompanyId = s.Branch(c.Customer.BranchId)?.CompanyId ?? 0, PriceSetId = c.Customer.PriceSetId,
            CustomerId = l.CustomerId, ShopProductId = p.Id, ShopProductUnitId = u.Id, Quantity = l.Quantity, ProdId = p.ProdId,
            PhotoPathUrl = p.Photo, ProductName = p.Name, IsWelnoto = p.IsWelnoto, IsWeight = p.IsWeight, UnitId = u.UnitId,
            UnitName = u.Name, UnitStock = Math.Floor(p.Stock / u.Factor), MinUnitStock = p.Stock, UnitPrice = u.Price,
            MinUnitId = p.MinUnit.UnitId, MinUnitName = p.MinUnit.Name, SaleMinFactor = 1 / u.Factor,
            Units = ProductEndpoints.Units(p),
            SaleStatus = ProductSaleStatus.Normal,
            Promotion = new ProductMatchedPromotion
            {
                ShopProductId = p.Id, ShopProductUnitId = u.Id, OrgPrice = u.Price, Quantity = l.Quantity,
                Matched = price.Promotion != null, IsNewProduct = p.IsNew, ThreeCategoryIds = p.CategoryIds.Skip(2).ToList(),
                MiaoshaId = price.Promotion?.Kind == "Miaosha" ? price.Promotion.Id : 0,
                MiaoshaPrice = price.Promotion?.Kind == "Miaosha" ? price.Price : 0,
                MiaoshaLimitCount = price.Promotion?.Kind == "Miaosha" ? price.Limit : 0,
                MatchMiaoshaCount = price.Promotion?.Kind == "Miaosha" ? Math.Min(l.Quantity, price.Remaining) : 0,
                SpecialId = price.Promotion?.Kind == "Special" ? price.Promotion.Id : 0,
                SpecialPrice = price.Promotion?.Kind == "Special" ? price.Price : 0,
                SpecialLimitCount = price.Promotion?.Kind == "Special" ? price.Limit : 0,
                MatchSpecialCount = price.Promotion?.Kind == "Special" ? Math.Min(l.Quantity, price.Remaining) : 0,
                Gifts = new(),
            },
        };
    }

    public static ShoppingCartItemDetailDto ToDetail(Pricing.Line l) => new()
    {
        ItemType = l.IsGift ? 1 : 0, ProductId = l.Product.Id, UnitId = l.Unit.Id, ProdName = l.Product.Name, UnitName = l.Unit.Name,
        Quantity = l.Qty, OriginalPrice = l.OriginalPrice, Price = l.Price,
        IsMiaosha = l.Promotion?.Kind == "Miaosha" && l.PromoQty > 0, MiaoshaPrice = l.Promotion?.Kind == "Miaosha" ? l.PromoPrice : 0,
        MiaoshaQty = l.Promotion?.Kind == "Miaosha" ? l.PromoQty : 0, MiaoshaLimitCount = l.Promotion?.Kind == "Miaosha" ? l.Limit : 0,
        IsSpecial = l.Promotion?.Kind == "Special" && l.PromoQty > 0, SpecialPrice = l.Promotion?.Kind == "Special" ? l.PromoPrice : 0,
        SpecialQty = l.Promotion?.Kind == "Special" ? l.PromoQty : 0, SpecialLimitCount = l.Promotion?.Kind == "Special" ? l.Limit : 0,
        IsGift = l.IsGift,
    };
}
