/*
 * Searches the fixture's catalogue and fills a cart through the client services, checking filters,
 * price sorting, stock limits and promotion pricing. Each test logs in on its own fixture first.
 */
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp.Tests.Server;

public class CatalogCartServerTests
{
    [Theory]
    [InlineData("keyword", new long[] { 2001, 2005 })]
    [InlineData("inStock", new long[] { 2001 })]
    [InlineData("category", new long[] { 2004 })]
    [InlineData("barcode", new long[] { 2003 })]
    [InlineData("priceAsc", new long[] { 2006, 2003, 2004, 2001, 2005, 2002 })]
    public async Task Products_are_searched_filtered_and_sorted(string filter, long[] expected)
    {
        using var f = new ShopServerFixture();
        await f.LoginAsync();
        // Each row picks one filter; only priceAsc sorts, by price, with an empty query returning
        // all six products.
        var condition = filter switch
        {
            "keyword" => new ProductQueryDto { ProdName = "米" },
            "inStock" => new ProductQueryDto { ProdName = "米", IsShowInStock = true },
            "category" => new ProductQueryDto { ThirdCategoryIds = new() { 112 } },
            "barcode" => new ProductQueryDto { ShopBarCode = "6901234500032" },
            _ => new ProductQueryDto(),
        };

        var items = await f.Get<IProductService>().SearchProductAsync(condition, filter == "priceAsc" ? "price" : "", SortType.Asc, 1, 20);

        // The keyword results are sorted by id before comparing, since only their membership is
        // checked; the other rows compare order as returned.
        Assert.Equal(expected, filter == "keyword" ? items.Select(p => p.Id).Order() : items.Select(p => p.Id));
    }

    [Fact]
    public async Task The_cart_refuses_more_than_the_stock_and_prices_promotions()
    {
        using var f = new ShopServerFixture();
        await f.LoginAsync();
        var cart = f.Get<IShoppingCartService>();

        await cart.UpdateShoppingCartAsync(2001, 20011, 2, Guid.NewGuid());
        var error = await Assert.ThrowsAnyAsync<Exception>(() => cart.UpdateShoppingCartAsync(2001, 20011, 4, Guid.NewGuid()));
        Assert.Contains("库存不足", error.Message);
        // The refused update leaves the line at its earlier quantity of 2.
        Assert.Equal(2, (await cart.GetShoppingCartItemsAsync(2001)).Single().Quantity);

        // Flash sale: 2 boxes of water at 36 within the limit, the third at 42; two bags of flour bring a gift.
        await cart.UpdateShoppingCartAsync(2003, 20032, 3, Guid.NewGuid());
        await cart.UpdateShoppingCartAsync(2004, 20041, 2, Guid.NewGuid());
        var lines = await cart.GetShoppingCartItemsAsync();
        var amount = await cart.CalculateShoppingCartAmountAsync(lines.Where(l => l.ShopProductId != 2001).Select(l => l.Id));
        // Water is 3 × 42 = 126 before the sale and 2 × 36 + 42 = 114 after, the 12 discount;
        // flour adds 51 to both, and the 2001 line is left out.
        Assert.Equal(126m + 51m, amount.OriginalAmount);
        Assert.Equal(114m + 51m, amount.TotalAmount);
        Assert.Equal(12m, amount.DiscountAmount);
        Assert.Contains(amount.Details, d => d.IsGift && d.ProductId == 2006 && d.Quantity == 1);

        Assert.True(await cart.DeleteShoppingCartAsync(lines.Single(l => l.ShopProductId == 2001).Id));
        // Two lines remain, water and flour, so the count is of lines, not of their 5 units.
        Assert.Equal(2, await cart.GetProductCountAsync());
    }
}
