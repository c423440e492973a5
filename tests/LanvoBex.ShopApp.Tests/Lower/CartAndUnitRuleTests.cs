/*
 * Runs unit checks that need no app fixture. ShoppingCartHelper.GetSections splits a cart line, or
 * a matched promotion, into flash-sale, special and regular sections. The unit helpers derive
 * factors from a product's unit list, checked both directly through GetFactors and through the
 * mapper that AddObjectMapping registers.
 */
using AutoMapper;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Models.Sales;
using Microsoft.Extensions.DependencyInjection;

namespace LanvoBex.ShopApp.Tests.Lower;

public class CartAndUnitRuleTests
{
    [Fact]
    public void A_cart_line_splits_into_flash_special_and_regular_sections_in_that_order()
    {
        // Each promotion with a quantity becomes its own section ahead of the regular one. The
        // flash limit 3 becomes that section's maximum, and the special's start count 2 and limit
        // 5 make up its description.
        var sections = ShoppingCartHelper.GetSections(new ShoppingCartItemDetailDto
        {
            ProductId = 5, UnitId = 6,
            MiaoshaQty = 2, MiaoshaPrice = 8m, MiaoshaLimitCount = 3,
            SpecialQty = 1, SpecialPrice = 9m, SpecialStartCount = 2, SpecialLimitCount = 5,
            Quantity = 4, OriginalPrice = 10m,
        });

        Assert.Equal(new[] { 2, 1, 4 }, sections.Select(t => t.Quantity));
        Assert.Equal(new[] { 8m, 9m, 10m }, sections.Select(t => t.Price));
        Assert.Equal(new[] { false, false, true }, sections.Select(t => t.IsLast));
        Assert.Equal(new[] { "限时秒杀", "限购" }, sections[0].Tags);
        Assert.Equal("2件起购｜限购5件", sections[1].Description);
        Assert.Equal(3, sections[0].MaximumQuantity);
        Assert.False(sections[2].IsPromotion);
    }

    /// <summary>
    /// The regular section takes what is left: 10 minus 3 and 2 leaves 5. With 5, minus 3 and 2
    /// leaves nothing, so there is no regular section. A special count of 0.4 gives no special
    /// section, so all 6 stay regular.
    /// </summary>
    [Theory]
    [InlineData(10, 3, 2, new[] { 3, 2, 5 })]
    [InlineData(5, 3, 2, new[] { 3, 2 })]
    [InlineData(6, 0, 0.4, new[] { 6 })]
    public void Matched_promotions_take_their_share_and_the_rest_is_regular(decimal quantity, decimal miaosha, decimal special, int[] expected)
    {
        var sections = ShoppingCartHelper.GetSections(1, 2, new ProductMatchedPromotion
        {
            Quantity = quantity, MatchMiaoshaCount = miaosha, MatchSpecialCount = special,
        });

        Assert.Equal(expected, sections.Select(t => t.Quantity));
        // Whatever the split, the final section is the one flagged IsLast.
        Assert.True(sections.Last().IsLast);
    }

    [Fact]
    public void Unit_factors_come_from_the_minimum_saleable_and_product_units()
    {
        // The first factor falls back to the little unit's 1 when no minimum saleable unit is
        // listed, and the second stays 0 without a product unit.
        Assert.Equal(Tuple.Create(0m, 0m), new List<ProductUnitItemDto>().GetFactors());
        Assert.Equal(Tuple.Create(1m, 0m), new List<ProductUnitItemDto> { new() { UnitType = ProductUnitType.LittleUnit, UnitFactor = 1 } }.GetFactors());
        Assert.Equal(Tuple.Create(12m, 3m), new List<ProductUnitItemDto>
        {
            new() { UnitType = ProductUnitType.LittleUnit, UnitFactor = 1 },
            new() { UnitType = ProductUnitType.MinSaleableUnit, UnitFactor = 12 },
            new() { UnitType = ProductUnitType.ProductUnit, UnitFactor = 3 },
        }.GetFactors());
    }

    [Fact]
    public void Mapped_product_units_are_sized_in_little_units()
    {
        // A bare service collection with AddObjectMapping provides the mapper without starting the
        // app.
        var mapper = new ServiceCollection().AddObjectMapping().BuildServiceProvider().GetRequiredService<IMapper>();
        var dto = new ProductItemDto
        {
            Units = new List<ProductUnitItemDto>
            {
                new() { Id = 1, UnitId = 10, UnitType = ProductUnitType.BasicUnit, UnitFactor = 12 },
                new() { Id = 2, UnitId = 20, UnitType = ProductUnitType.AuxUnit, UnitFactor = 3 },
                new() { Id = 3, UnitId = 30, UnitType = ProductUnitType.LittleUnit, UnitFactor = 1 },
            },
            Skus = new List<ProductSkuItemDto> { new() { Id = 1 }, new() { Id = 2 }, new() { Id = 3 } },
        };

        var model = mapper.Map<ProductItemDataModel>(dto);

        // Factors are restated in little units. The basic unit's 12 stays 12, and the aux unit's 3
        // becomes 12 / 3 = 4. MinUnitId takes the little unit's UnitId, and AuxUnitId takes the
        // aux unit's UnitId.
        Assert.Equal(new[] { 12m, 4m, 1m }, model.Units.Select(t => t.Factor));
        Assert.Equal(30L, model.MinUnitId);
        Assert.Equal(20L, model.AuxUnitId);
    }
}
