/*
 * Plain settable properties for one returned line. OrderMapperProfile fills them from a refund
 * detail, renaming product id, name, image, buy price and return quantity.
 */
namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// One returned line shown on the after-sale detail page.
/// </summary>
public class DetailSpecDetailModel : IModel
{
    public long ProductId { get; set; }

    public string ProductName { get; set; }

    public string ProductImage { get; set; }

    public string UnitName { get; set; }

    public decimal Price { get; set; }

    public decimal ReturnQuantity { get; set; }

    public decimal ReturnAmount { get; set; }

    public bool IsGift { get; set; }

    public bool IsMiaosha { get; set; }

    public bool IsOnSale { get; set; }

    public bool IsLast { get; set; }
}
