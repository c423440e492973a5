/*
 * Describes the price of one selling unit of a product. ProductDetailModel picks the entry with
 * the lowest SalePrice from a list of these to set its displayed unit and prices.
 */
using LanvoBex.ShopApp.Common;

namespace LanvoBex.ShopApp.Models.Sales;

public class ProductUnitPriceModel
{
    public long ShopProductUnitId { get; set; }
    public ProductUnitType UnitType { get; set; }
    public long UnitId { get; set; }
    public string UnitName { get; set; }
    public decimal UnitFactor { get; set; }
    public string ShopProdCode { get; set; }
    public string ShopBarCode { get; set; }
    public long PriceSetId { get; set; }
    public decimal NetWeight { get; set; }
    public decimal SalePrice { get; set; }
    public decimal OriginalPrice { get; set; }
}
