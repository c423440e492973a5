/*
 * Builds the data template for one product group in the order list. Each group is a three-row
 * grid: a bold name with optional badge icons on top, a bound list of order items below it, and a
 * dashed separator at the bottom. Every element binds to the group item, so items must expose
 * ChildUnitName, Details, IsLast and the four badge flags. Colors and the converter come from
 * FindStaticResource, which looks in page resources first and then in application resources.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui.Controls.Shapes;

namespace LanvoBex.ShopApp.Views.Orders;

/// <summary>
/// 点餐主页
/// </summary>
[ShellRoute("order")]
public partial class OrderPage : ToolbarPage, IHasStatusBarBehavior
{
    /// <summary>
    /// 商品列表项模板：名称与标识图标、明细列表、虚线分隔
    /// </summary>
    private DataTemplate CreateProductGroupTemplate()
    {
        // The factory runs for each rendered item, so every group gets its own grid and bindings.
        return new DataTemplate(() =>
        {
            var grid = new Grid
            {
                Margin = new Thickness(0, 16, 0, 0),
                ColumnDefinitions = { new ColumnDefinition(GridLength.Star) },
                ColumnSpacing = 8,
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                RowSpacing = 0
            };

            var nameSpan = new Span { FontAttributes = FontAttributes.Bold };
            nameSpan.SetBinding(Span.TextProperty, "ChildUnitName");

            // If "TextColorChecked" is missing or is not a Color, the cast yields null for
            // TextColor.
            var nameLabel = new Label
            {
                Margin = new Thickness(0, 0, 2, 0),
                FontAttributes = FontAttributes.Bold,
                FontSize = 14,
                TextColor = FindStaticResource("TextColorChecked") as Color,
                FormattedText = new FormattedString { Spans = { nameSpan } }
            };

            // The flash-sale badge is 44 wide and the others are 26; all four are 14 high.
            var header = new HorizontalStackLayout
            {
                Spacing = 0,
                Children =
                {
                    nameLabel,
                    CreateBadge("IsPurchaseLimit", "icon_purchase_limit", 26),
                    CreateBadge("IsOnSale", "icon_on_sale", 26),
                    CreateBadge("IsMiaosha", "icon_flash_sale", 44),
                    CreateBadge("IsGift", "icon_sale_gift", 26)
                }
            };
            grid.Children.Add(header);

            var details = new VerticalStackLayout();
            Grid.SetRow(details, 1);
            details.SetBinding(BindableLayout.ItemsSourceProperty, "Details");
            // Each entry in Details is drawn by CreateOrderItemTemplate.
            BindableLayout.SetItemTemplate(details, CreateOrderItemTemplate());
            grid.Children.Add(details);

            //最后一项不显示分隔线
            var separator = new Rectangle
            {
                Margin = new Thickness(0, 16, 0, 0),
                Fill = Brush.Transparent,
                HeightRequest = 1,
                Stroke = new SolidColorBrush(Color.FromArgb("#EEEEEE")),
                StrokeDashArray = new DoubleCollection { 2, 2 },
                StrokeDashOffset = 0,
                StrokeThickness = 6
            };
            Grid.SetRow(separator, 2);
            // IsLast goes through the inverting converter, so the separator shows on every group
            // except the last. If the converter is not found, the binding has no converter and
            // visibility follows IsLast directly.
            separator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLast", converter: FindStaticResource("InvertedBoolConvert") as IValueConverter));
            grid.Children.Add(separator);

            return grid;
        });
    }

    /// <summary>
    /// 商品标识图标
    /// </summary>
    private static Image CreateBadge(string visiblePath, string file, double width)
    {
        var image = new Image
        {
            Margin = new Thickness(2, 0, 0, 0),
            Aspect = Aspect.AspectFit,
            HeightRequest = 14,
            Source = ImageSource.FromFile(file),
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = width
        };

        // visiblePath names a boolean property on the group item, and the badge shows only while
        // it is true.
        image.SetBinding(VisualElement.IsVisibleProperty, visiblePath);

        return image;
    }

    private object? FindStaticResource(string key)
    {
        // If both the page and the application define the key, the page value is returned; if
        // neither does, the result is null.
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }
}
