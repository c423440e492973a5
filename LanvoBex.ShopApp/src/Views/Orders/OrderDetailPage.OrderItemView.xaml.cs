/*
 * Builds in code one order item row for the order detail page. The row is a two-column grid: the
 * product image and an off-shelf overlay sit in the first column, and the name and per-unit lines
 * sit in the second. A separator runs across the second row. The bindings are paths with no
 * source, so each row's binding context must provide Image, IsAvailableForSale, Name and Units.
 */
using CommunityToolkit.Maui.Converters;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvoBex.ShopApp.Views.Orders;

public partial class OrderDetailPage: ToolbarPage
{
    // 注文明細の行
    private View LoadOrderItemView()
    {
        // Row 0 sizes to its content. Row 1 is a fixed 0.5-unit strip that holds only the
        // separator. The 24 top padding and 24 row spacing keep consecutive items apart.
        var itemLayout = new Grid()
        {
            ColumnSpacing = 8,
            ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star),
            },
            RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(new GridLength(0.5))
            },
            RowSpacing = 24,
            Padding = new Thickness(0,24,0,0)
        };

        // 商品画像
        var image = new Image
        {
            HeightRequest = 56,
            WidthRequest = 56,
            VerticalOptions = LayoutOptions.Start,
        };
        image.SetBinding(Image.SourceProperty, "Image");
        itemLayout.Children.Add(image);

        // 廃番・売りきれ
        var offShelfImage = new Image
        {
            HeightRequest = 42,
            WidthRequest = 48,
            VerticalOptions = LayoutOptions.Start,
            HorizontalOptions = LayoutOptions.End,
        };
        // The inverted converter shows the overlay only when IsAvailableForSale is false. Because
        // it shares cell 0,0 with the product image and aligns to the end, it covers the image's
        // right side.
        offShelfImage.SetBinding(VisualElement.IsVisibleProperty, "IsAvailableForSale", converter: new InvertedBoolConverter());
        offShelfImage.Source = ImageSource.FromFile("img_off_shelf");
        itemLayout.Children.Add(offShelfImage);

        // 名称と明細
        var nameLayout = new Grid
        {
            RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            },
            RowSpacing = 0
        };
        // The row is left unset, so this sits in row 0 beside the image.
        Grid.SetColumn(nameLayout, 1);

        // 名称
        var nameLabel = new Label
        {
            FontSize = 16,
            FontAttributes = FontAttributes.Bold,
            TextColor = (Color)FindResource("TextColorDark")
        };
        nameLabel.SetBinding(Label.TextProperty, "Name");
        nameLayout.Children.Add(nameLabel);

        // 明細
        var unitsLayout = new VerticalStackLayout
        {
            Spacing = 0
        };
        Grid.SetRow(unitsLayout, 1);
        unitsLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Units");
        // Each unit becomes its own view built by the unit template, stacked with no spacing under
        // the name.
        BindableLayout.SetItemTemplate(unitsLayout, CreateChildUnitTemplate());
        nameLayout.Children.Add(unitsLayout);
        itemLayout.Children.Add(nameLayout);

        // 区切り線
        var borderLine = new BoxView();
        // Spanning both columns makes the separator run the full row width under the image and
        // name.
        Grid.SetRow(borderLine, 1);
        Grid.SetColumnSpan(borderLine, 2);
        borderLine.Style = (Style)FindResource("StyleBorderLine");
        itemLayout.Children.Add(borderLine);

        return itemLayout;
    }

    /// <summary>
    /// The page's own resources take precedence; the application dictionary is consulted only when
    /// the key is absent here.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        return Application.Current.Resources[key];
    }
}
