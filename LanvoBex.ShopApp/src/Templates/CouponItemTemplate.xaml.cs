/*
 * Chooses the Normal template for valid coupons and Invalid for invalid ones; items that are not
 * CouponItemDataModel get no template.
 */
using LanvoBex.ShopApp.Models;
using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp.Templates;

public class CouponItemTemplate : DataTemplateSelector
{
    public DataTemplate Normal { get; set; } = null!;

    public DataTemplate Invalid { get; set; } = null!;

    protected override DataTemplate? OnSelectTemplate(object item, BindableObject container)
    {
        return item is CouponItemDataModel model ? (model.IsValid ? Normal : Invalid) : null;
    }
}
