namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// One settlement line of an order being placed. It is submitted as it is; Split fills Details
/// with its price sections (flash sale, special price, regular) for display.
/// </summary>
public class OrderProductUnitModel : OrderDetailUnitModel
{
    public long ShopProductId { get; set; }

    public long ShopProductUnitId { get; set; }

    public string ItemType { get; set; }

    public decimal Qty { get; set; }

    public decimal Price { get; set; }

    public decimal OriginalPrice { get; set; }

    public decimal Amount { get; set; }

    public decimal MiaoshaPrice { get; set; }

    public decimal MiaoshaQty { get; set; }

    public decimal MiaoshaLimitCount { get; set; }

    public decimal SpecialPrice { get; set; }

    public decimal SpecialQty { get; set; }

    public decimal SpecialLimitCount { get; set; }

    public decimal SpecialStartCount { get; set; }

    /// <summary>
    /// Flash-sale and special-price quantities get their own section at their price; the rest of
    /// the quantity is one section at the regular price. A line without promotion quantities is a
    /// single section at its own price and amount. The last section has IsLast set.
    /// </summary>
    public void Split()
    {
        Details = new List<OrderDetailProductPriceModel>();
        var remaining = Qty;
        if (MiaoshaQty > decimal.Zero)
        {
            Details.Add(CreateSection(MiaoshaPrice, MiaoshaQty));
            Details[^1].LimitPurchaseQty = MiaoshaLimitCount;
            remaining -= MiaoshaQty;
        }

        if (SpecialQty > decimal.Zero)
        {
            Details.Add(CreateSection(SpecialPrice, SpecialQty));
            Details[^1].TotalLimitPurchaseQty = SpecialLimitCount;
            Details[^1].MinPurchaseQty = SpecialStartCount;
            remaining -= SpecialQty;
        }

        if (Details.Count == 0)
        {
            var section = CreateSection(Price, Qty);
            section.TotalAmount = Amount;
            Details.Add(section);
        }
        else if (remaining > decimal.Zero)
        {
            Details.Add(CreateSection(OriginalPrice, remaining));
        }

        Details[^1].IsLast = true;
    }

    private OrderDetailProductPriceModel CreateSection(decimal price, decimal quantity) => new()
    {
        OriginalPrice = OriginalPrice,
        Price = price,
        Quantity = quantity,
        UnitId = UnitId,
        UnitName = UnitName,
        TotalAmount = decimal.Round(price * quantity, 2)
    };
}
