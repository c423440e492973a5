namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
/// A product with its returned lines on the after-sale detail page.
/// </summary>
public class AfterSaleDetailProductSpecModel
{
    public long ProductId { get; set; }

    public string ProductName { get; set; }

    public string ProductImage { get; set; }

    public List<DetailSpecDetailModel> Details { get; set; } = new();
}
