/*
 * Builds, in code, the item template for one product row on the order page: an 80-pixel image
 * beside the product name and a bound list of units, with a thin divider line below. Colors and
 * styles come from FindResource, which checks the page's resources before the application's.
 */
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data.Enums;
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using ZXing.Net.Maui;

namespace LanvoBex.ShopApp.Views.Orders;

[ShellRoute("order")]
public partial class OrderPage : ToolbarPage, IHasStatusBarBehavior
{
    private DataTemplate CreateProductTemplate()
    {
        // The factory lambda runs once for each displayed item, so every row gets its own
        // controls, bound to that item's Image, Name and Units.
        return new DataTemplate(() =>
        {
            // Row 0 holds the content and row 1, fixed at 0.5 units tall, holds the divider; the
            // 24 row spacing keeps the line clear of the content.
            var grid = new Grid
            {
                Padding = new Thickness(0, 24, 0, 0),
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star)
                },
                ColumnSpacing = 8,
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(new GridLength(0.5))
                },
                RowSpacing = 24
            };

            var image = new Image
            {
                HeightRequest = 80,
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 80
            };
            image.SetBinding(Image.SourceProperty, "Image");
            grid.Children.Add(image);

            var details = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                RowSpacing = 0
            };
            // This puts the name and units in the star-width column, right of the auto-sized image
            // column.
            Grid.SetColumn(details, 1);

            var name = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16
            };
            name.SetBinding(Label.TextProperty, "Name");
            name.TextColor = (Color)FindResource("TextColorDark");
            details.Children.Add(name);

            var units = new VerticalStackLayout
            {
                Spacing = 0
            };
            Grid.SetRow(units, 1);
            // BindableLayout builds one child per entry in Units, each made by the group template.
            units.SetBinding(BindableLayout.ItemsSourceProperty, "Units");
            BindableLayout.SetItemTemplate(units, CreateProductGroupTemplate());
            details.Children.Add(units);

            grid.Children.Add(details);

            var borderLine = new BoxView();
            // Row 1 spanning both columns makes the divider run under the image as well as the
            // details.
            Grid.SetRow(borderLine, 1);
            Grid.SetColumnSpan(borderLine, 2);
            borderLine.Style = (Style)FindResource("StyleBorderLine");
            grid.Children.Add(borderLine);

            return grid;
        });
    }

    private object FindResource(string key)
    {
        // A key defined on the page wins over the same key defined at application level.
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        // Null is returned when neither dictionary has the key.
        return null;
    }
}
