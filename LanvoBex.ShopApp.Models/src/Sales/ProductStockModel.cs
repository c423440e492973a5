/*
 * Provides one shared, settable stock-visibility flag for the whole process. The private
 * constructor with Lazy creates the single instance on first access to Instance.
 */
namespace LanvoBex.ShopApp.Models.Sales;

public class ProductStockModel
{
    #region Constructor

    private ProductStockModel()
    {
    }

    private static readonly Lazy<ProductStockModel> _lazy =
            new Lazy<ProductStockModel>(() => new ProductStockModel());

    #endregion

    public static ProductStockModel Instance => _lazy.Value;

    public bool IsStockVisible { get; set; }
}
