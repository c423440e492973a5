/*
 * Builds the item template for one child unit on the order detail page, as a three-row grid. The
 * first row is a header: the unit name, then four badge images in a fixed order, each shown only
 * when its flag on the item is true. The second row holds the unit's detail lines, drawn with the
 * shared price-line template. The third row is a dashed separator that is hidden on the last unit.
 * Colors, templates and converters come from resources, looked up on the page first and then on
 * the application.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Extensions;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace LanvoBex.ShopApp.Views.Orders;

//주문 상세
[ShellRoute("order_detail")]
public partial class OrderDetailPage : ToolbarPage
{
    private DataTemplate CreateChildUnitTemplate()
    {
        // The factory lambda runs once for each item the template produces, so every item gets its
        // own grid, header and badges, not shared instances.
        return new DataTemplate(() =>
        {
            var grid = new Grid
            {
                ColumnDefinitions = { new ColumnDefinition(GridLength.Star) },
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                ColumnSpacing = 0,
                RowSpacing = 0,
                Margin = new Thickness(0, 16, 0, 0)
            };

            var header = new HorizontalStackLayout { Spacing = 0 };

            var unitName = new Span();
            // The Span binds to the item's binding context, so the name text is ChildUnitName of
            // that unit.
            unitName.SetBinding(Span.TextProperty, "ChildUnitName");
            header.Children.Add(new Label
            {
                FontSize = 14,
                Margin = new Thickness(0, 0, 4, 0),
                FontAttributes = FontAttributes.Bold,
                TextColor = (Color)LookupStaticResource("TextColorChecked"),
                FormattedText = new FormattedString { Spans = { unitName } }
            });

            // The badges differ only in image, width and visibility path. Height 14, centering and
            // the 2-unit left gap are fixed, so they line up after the name.
            Image CreateBadge(string source, double width, string visiblePath)
            {
                var badge = new Image
                {
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 14,
                    Aspect = Aspect.AspectFit,
                    Source = ImageSource.FromFile(source),
                    WidthRequest = width,
                    Margin = new Thickness(2, 0, 0, 0)
                };
                badge.SetBinding(VisualElement.IsVisibleProperty, visiblePath);
                return badge;
            }

            header.Children.Add(CreateBadge("icon_purchase_limit", 26, "IsPurchaseLimit"));
            header.Children.Add(CreateBadge("icon_on_sale", 26, "IsOnSale"));
            // The flash-sale badge is 44 wide, against 26 for the others.
            header.Children.Add(CreateBadge("icon_flash_sale", 44, "IsMiaosha"));
            header.Children.Add(CreateBadge("icon_sale_gift", 26, "IsGift"));
            grid.Children.Add(header);

            var details = new VerticalStackLayout();
            Grid.SetRow(details, 1);
            // Each entry in Details becomes one child of this stack through the bindable layout.
            details.SetBinding(BindableLayout.ItemsSourceProperty, "Details");
            // Detail lines are built from Details with the page's price-line template.
            BindableLayout.SetItemTemplate(details, (DataTemplate)LookupStaticResource("OrderDetailPriceTemplate"));
            grid.Children.Add(details);

            var separator = new Rectangle
            {
                Fill = Brush.Transparent,
                Stroke = new SolidColorBrush(Color.FromArgb("#EEEEEE")),
                StrokeThickness = 6,
                StrokeDashArray = new DoubleCollection { 2, 2 },
                StrokeDashOffset = 0,
                HeightRequest = 1,
                Margin = new Thickness(0, 8, 0, 0)
            };
            Grid.SetRow(separator, 2);
            // The inverted converter turns IsLast true into IsVisible false. Every unit except the
            // last is then followed by a separator.
            separator.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("IsLast", converter: (IValueConverter)LookupStaticResource("InvertedBoolConvert")));
            grid.Children.Add(separator);

            return grid;
        });
    }

    /// <summary>
    /// The page's own resources are searched before the application's, so a page key overrides an
    /// application key of the same name. Null is returned when neither has the key.
    /// </summary>
    private object LookupStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
