/*
 * Builds the visual tree for one shopping cart item: a styled Border wrapping a
 * ProductSingleItemView whose properties bind to the item and whose commands bind to the
 * BindingContext of the element named CartPage. The style and that element are found by searching
 * parentValues in order, with application resources as the style's last fallback.
 */
using System.Collections.Generic;
using LanvoBex.ShopApp.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;

namespace LanvoBex.ShopApp.Views;

public partial class ShoppingCartPage : ContentView, IBottomTabItem
{
	private sealed partial class SingleItemTemplate
	{
		/// <summary>
		/// Searched first to last, so earlier entries win; it must be assigned before
		/// LoadDataTemplate runs, since both lookups iterate it.
		/// </summary>
		internal object[] parentValues;

		internal object LoadDataTemplate()
		{
			ProductSingleItemView itemView = new ProductSingleItemView();
			Border border = new Border();
			// Each item gets its own name scope, so names inside one item do not clash with other
			// items.
			NameScope.SetNameScope(border, new NameScope());
			border.Style = (Style)FindResource("ShoppingCartProductItemFrameStyle");

			itemView.SetBinding(ProductItemView.NameProperty, new Binding("Name"));
			itemView.BackgroundColor = Colors.White;

			// Looked up once and shared by three command bindings, so the commands come from the
			// page's BindingContext rather than from the cart item.
			object cartPage = FindByName("CartPage");
			itemView.SetBinding(ProductSingleItemView.DecreaseQuantityCommandProperty, new Binding("BindingContext.DecreaseQuantityCommand", source: cartPage));
			// The path "." passes the whole item as the command parameter.
			itemView.SetBinding(ProductSingleItemView.DecreaseQuantityCommandParameterProperty, new Binding("."));
			itemView.SetBinding(ProductItemView.DescriptionProperty, new Binding("Description"));
			itemView.SetBinding(ProductItemView.GotoDetailCommandProperty, new Binding("BindingContext.GotoProductDetailCommand", source: cartPage));
			itemView.SetBinding(ProductItemView.GotoDetailCommandParameterProperty, new Binding("Id"));
			itemView.SetBinding(ProductItemView.ImageProperty, new Binding("Image"));
			itemView.SetBinding(ProductSingleItemView.IncreaseQuantityCommandProperty, new Binding("BindingContext.IncreaseQuantityCommand", source: cartPage));
			itemView.SetBinding(ProductSingleItemView.IncreaseQuantityCommandParameterProperty, new Binding("."));
			itemView.SetBinding(ProductItemView.MinimumPriceProperty, new Binding("MinimumPrice"));
			itemView.SetBinding(ProductItemView.OriginPriceProperty, new Binding("OriginPrice"));
			// Only the first unit's quantity is shown.
			itemView.SetBinding(ProductSingleItemView.QuantityProperty, new Binding("Units[0].Quantity"));
			itemView.SetBinding(ProductItemView.ShowOriginPriceProperty, new Binding("ShowOriginPrice"));
			itemView.SetBinding(ProductItemView.TagsProperty, new Binding("Tags"));

			border.Content = itemView;
			return border;
		}

		private object FindResource(string key)
		{
			foreach (object parent in parentValues)
			{
				if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
				{
					return value;
				}
			}
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
			{
				return appValue;
			}
			// A missing key fails while the template loads rather than leaving the Border
			// unstyled.
			throw new KeyNotFoundException($"StaticResource not found for key {key}");
		}

		private object FindByName(string name)
		{
			foreach (object parent in parentValues)
			{
				if (parent is Element element)
				{
					object found = element.FindByName(name);
					if (found != null)
					{
						return found;
					}
				}
			}
			// Returns null when no Element in parentValues knows the name.
			return null;
		}
	}
}
