/*
 * Shows a cart item with Enabled only when its sale status is Published; every other status gets
 * Invalid, and non-cart items get null.
 */
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Models;

namespace LanvoBex.ShopApp.Templates;

public class ShoppingCartItemTemplateSelector : DataTemplateSelector
{
    public DataTemplate Invalid { get; set; } = null!;
    public DataTemplate Enabled { get; set; } = null!;


    protected override DataTemplate? OnSelectTemplate(object item, BindableObject container)
    {
        if (item is not ShoppingCartItemModel model) return null;
        return model.SaleStatus != ProductSaleStatus.Published ? Invalid : Enabled;
    }
}
