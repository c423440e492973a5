/*
 * Picks a template for each list item: Cart for a cart item group, Single for a product with
 * exactly one unit, and Multiple otherwise.
 */
using LanvoBex.ShopApp.Models;

namespace LanvoBex.ShopApp.Templates;

public class ProductItemTemplateSelector : DataTemplateSelector
{
    public DataTemplate Multiple { get; set; } = null!;
    public DataTemplate Single { get; set; } = null!;
    public DataTemplate Cart { get; set; } = null!;

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // A product whose Units is null falls to Multiple; any other item type throws
        // NotSupportedException.
        return item switch
        {
            ShoppingCartItemGroup => Cart,
            ProductItemDataModel product => product.Units?.Count == 1 ? Single : Multiple,
            _ => throw new NotSupportedException("数据类型不支持：" + item.GetType().Name)
        };
    }
}
