/*
 * Returns cart validation results: one overall error message plus per-line messages keyed by cart
 * line Id.
 */
namespace LanvoBex.ShopApp.Data;
public class ShoppingCartCheckResultDto
{
    public string ErrorMessage { get; set; }
    public List<ShoppingCartCheckResultDetail> Items { get; set; } = null!;
}

public class ShoppingCartCheckResultDetail
{
    public long Id { get; set; }
    public string ErrorMessage { get; set; }
}
