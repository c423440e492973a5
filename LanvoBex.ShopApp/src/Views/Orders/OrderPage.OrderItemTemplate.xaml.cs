/*
 * Builds the product-item template for the order page's list in code. Each item is a three-row,
 * two-column grid whose labels bind to Price, Quantity, OriginalPrice, TotalAmount and Desc, and
 * whose visibility bindings read IsPromotionSale and IsLast. Colors and converters come from
 * GetResource, which looks in the page's own resources first and then the application's, so every
 * item creation depends on those keys resolving.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvoBex.ShopApp.Views.Orders;

/// <summary>
/// 订单页面
/// </summary>
[ShellRoute("order")]
public partial class OrderPage : ToolbarPage, IHasStatusBarBehavior
{
	/// <summary>
	/// 订单商品项模板
	/// </summary>
	private DataTemplate CreateOrderItemTemplate()
	{
		// Each item gets its own grid from this factory; resources are resolved per item via
		// GetResource.
		return new DataTemplate(() =>
		{
			// Column 0 stretches to hold the price line and description, column 1 sizes to the
			// subtotal, and row 2 is reserved for the divider.
			var grid = new Grid
			{
				Margin = new Thickness(0, 6, 0, 0),
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Auto)
				},
				RowDefinitions =
				{
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto)
				},
				RowSpacing = 0
			};

			// 单价 x 数量
			var priceStack = new HorizontalStackLayout { Spacing = 8 };

			var priceLabel = new Label
			{
				FontSize = 14,
				TextColor = (Color)GetResource("TextColor666Dark")
			};
			// The spans are joined with no separators, so Price 12 and Quantity 3 render as
			// "￥12x3件".
			var priceText = new FormattedString();
			priceText.Spans.Add(new Span { Text = "￥" });
			var priceSpan = new Span();
			priceSpan.SetBinding(Span.TextProperty, "Price");
			priceText.Spans.Add(priceSpan);
			priceText.Spans.Add(new Span { Text = "x" });
			var quantitySpan = new Span();
			quantitySpan.SetBinding(Span.TextProperty, "Quantity");
			priceText.Spans.Add(quantitySpan);
			priceText.Spans.Add(new Span { Text = "件" });
			priceLabel.FormattedText = priceText;
			priceStack.Children.Add(priceLabel);

			// 促销原价（划线）
			var originalPriceGrid = new Grid { VerticalOptions = LayoutOptions.Center };
			// The whole strike-through group shows only while the bound IsPromotionSale value is
			// true.
			originalPriceGrid.SetBinding(VisualElement.IsVisibleProperty, "IsPromotionSale");

			var originalPriceLabel = new Label
			{
				Padding = new Thickness(4, 0),
				FontSize = 12,
				TextColor = (Color)GetResource("TextColor666Dark")
			};
			var originalPriceText = new FormattedString();
			originalPriceText.Spans.Add(new Span { Text = "￥" });
			var originalPriceSpan = new Span();
			originalPriceSpan.SetBinding(Span.TextProperty, "OriginalPrice");
			originalPriceText.Spans.Add(originalPriceSpan);
			originalPriceLabel.FormattedText = originalPriceText;
			originalPriceGrid.Children.Add(originalPriceLabel);

			// The one-unit BoxView shares the label's cell and is centered vertically, so it draws
			// a line across the original price.
			originalPriceGrid.Children.Add(new BoxView
			{
				HeightRequest = 1,
				VerticalOptions = LayoutOptions.Center,
				Color = Colors.Black
			});
			priceStack.Children.Add(originalPriceGrid);
			grid.Children.Add(priceStack);

			// 小计
			var totalLabel = new Label
			{
				FontSize = 18,
				TextColor = Colors.Black,
				VerticalOptions = LayoutOptions.Center
			};
			// Spanning rows 0 and 1 in the right column lets the subtotal center against both the
			// price line and the description.
			Grid.SetRowSpan(totalLabel, 2);
			Grid.SetColumn(totalLabel, 1);
			var totalText = new FormattedString();
			totalText.Spans.Add(new Span { FontSize = 14, Text = "￥" });
			var totalSpan = new Span();
			totalSpan.SetBinding(Span.TextProperty, "TotalAmount");
			totalText.Spans.Add(totalSpan);
			totalLabel.FormattedText = totalText;
			grid.Children.Add(totalLabel);

			// 描述
			var descLabel = new Label { FontSize = 12 };
			Grid.SetRow(descLabel, 1);
			// Visibility runs Desc through the converter resource, so the description row can
			// collapse independently of the text binding below.
			descLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Desc", converter: (IValueConverter)GetResource("IsStringNotNullOrEmptyConverter")));
			descLabel.SetBinding(Label.TextProperty, "Desc");
			descLabel.TextColor = (Color)GetResource("TextColor666Dark");
			grid.Children.Add(descLabel);

			// 虚线分隔
			var divider = new Microsoft.Maui.Controls.Shapes.Rectangle
			{
				Margin = new Thickness(0, 12, 6, 0),
				Fill = Brush.Transparent,
				HeightRequest = 1
			};
			Grid.SetRow(divider, 2);
			Grid.SetColumnSpan(divider, 2);
			// Visibility comes from IsLast passed through the converter resource, so the separator
			// is controlled per item by that flag.
			divider.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLast", converter: (IValueConverter)GetResource("InvertedBoolConvert")));
			divider.Stroke = new SolidColorBrush(new Color(0.93333334f, 0.93333334f, 0.93333334f, 1f));
			// Dash lengths are multiples of StrokeThickness, so {2, 2} with thickness 4 yields
			// 8-unit dashes and 8-unit gaps.
			divider.StrokeDashArray = new DoubleCollection(new double[] { 2, 2 });
			divider.StrokeDashOffset = 0;
			divider.StrokeThickness = 4;
			grid.Children.Add(divider);

			return grid;
		});
	}

	private object GetResource(string key)
	{
		// When the same key exists in both dictionaries, the page-level resource takes precedence
		// over the application resource.
		if (Resources.TryGetValue(key, out var value))
			return value;
		// Callers cast the returned object directly, so a value of the wrong type fails at the
		// cast.
		return Application.Current.Resources[key];
	}
}
