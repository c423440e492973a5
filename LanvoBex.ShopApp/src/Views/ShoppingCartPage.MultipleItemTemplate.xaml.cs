/*
 * Builds the item template for the shopping cart page's product list, where each item becomes a
 * styled Border wrapping a ProductMultiItemView. Display properties bind to the item's own fields,
 * while the add-to-cart and detail commands bind through the page's BindingContext. The border
 * style is found by FindStaticResource, which checks page resources before application resources.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvoBex.ShopApp.Views
{
    public partial class ShoppingCartPage
    {
        private DataTemplate CreateProductItemTemplate()
        {
            // The factory runs once for each realized item, so every item gets its own Border and
            // view.
            return new DataTemplate(() =>
            {
                var border = new Border
                {
                    Style = (Style)FindStaticResource("ShoppingCartProductItemFrameStyle")
                };

                var productView = new ProductMultiItemView();
                productView.SetBinding(ProductItemView.NameProperty, new Binding("Name"));
                // Setting source to this resolves the path against the page, so the command comes
                // from the page's context while "." passes the whole item as parameter.
                productView.SetBinding(ProductMultiItemView.AddToCartCommandProperty, new Binding("BindingContext.BuyProductCommand", source: this));
                productView.SetBinding(ProductMultiItemView.AddToCartCommandParameterProperty, new Binding("."));
                productView.BackgroundColor = Colors.White;
                productView.SetBinding(ProductItemView.DescriptionProperty, new Binding("Description"));
                productView.SetBinding(ProductItemView.GotoDetailCommandProperty, new Binding("BindingContext.GotoProductDetailCommand", source: this));
                // The detail command receives only the item's Id.
                productView.SetBinding(ProductItemView.GotoDetailCommandParameterProperty, new Binding("Id"));
                productView.SetBinding(ProductItemView.ImageProperty, new Binding("Image"));
                productView.SetBinding(ProductItemView.MinimumPriceProperty, new Binding("MinimumPrice"));
                productView.SetBinding(ProductItemView.OriginPriceProperty, new Binding("OriginPrice"));
                productView.SetBinding(ProductItemView.ShowOriginPriceProperty, new Binding("ShowOriginPrice"));
                productView.SetBinding(ProductItemView.TagsProperty, new Binding("Tags"));

                border.Content = productView;
                return border;
            });
        }

        /// <summary>
        /// Returns null when neither dictionary holds the key. A page entry takes precedence over
        /// an application entry with the same key.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            {
                return appValue;
            }
            return null;
        }
    }

	public partial class ShoppingCartPage : IBottomTabItem
	{

	}
}
