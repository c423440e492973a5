/*
 * Extracts the two unit conversion factors a product's unit list defines.
 */
using LanvoBex.ShopApp.Common;

namespace LanvoBex.ShopApp.Data;
public static class ProductUnitExtensions
{
    /// <summary>
    /// Returns (minimum saleable factor, product unit factor), taking the first unit of each type.
    /// A missing minimum saleable unit yields 1 and a missing product unit yields 0. A null or
    /// empty list yields (0, 0) instead, for example [] gives (0, 0), while [ProductUnit factor 12]
    /// gives (1, 12).
    /// </summary>
    public static Tuple<decimal, decimal> GetFactors(this List<ProductUnitItemDto> units)
    {
        if (units == null || units.Count == 0)
        {
            // 如果单位列表为空，返回两个 0 的 Tuple
            return Tuple.Create(0m, 0m);
        }
        // 查找最小可售单位
        decimal minUnitFactor = units.FirstOrDefault(t => t.UnitType == ProductUnitType.MinSaleableUnit)?.UnitFactor ?? 1;
        // 查找商品存储单位
        decimal productUnitFactor = units.FirstOrDefault(t => t.UnitType == ProductUnitType.ProductUnit)?.UnitFactor ?? 0;
        // 返回包含 minUnitFactor 和 productUnitFactor 的 Tuple
        return Tuple.Create(minUnitFactor, productUnitFactor);
    }
}
