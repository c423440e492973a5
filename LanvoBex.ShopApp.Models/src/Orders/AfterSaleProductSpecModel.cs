namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// A product with its order lines in an after-sale application.
/// </summary>
public class AfterSaleProductSpecModel
{
    public long ProductId { get; set; }

    public string ProductName { get; set; }

    public string ProductImage { get; set; }

    public List<SpecDetailModel> Details { get; set; } = new();
}
