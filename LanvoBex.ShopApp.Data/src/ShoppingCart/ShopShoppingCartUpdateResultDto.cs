/*
 * Reports the outcome of updating one cart line. It echoes the customer, line, price set, product
 * and unit ids alongside IsSuccess and an optional error message.
 */
using LanvoBex.ShopApp.Common;

#nullable enable

namespace LanvoBex.ShopApp.Data.ShoppingCart;
public class ShopShoppingCartUpdateResultDto
{
    public long CustomerId { get; set; }
    public long Id { get; set; }
    public long PriceSetId { get; set; }
    public long ShopProductId { get; set; }
    public long ShopProductUnitId { get; set; }
    public bool IsSuccess { get; set; }
    public string? ErrorMessage { get; set; }
}
