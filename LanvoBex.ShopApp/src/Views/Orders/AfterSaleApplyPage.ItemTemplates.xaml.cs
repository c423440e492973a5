/*
 * Builds, in code rather than XAML, the item views for the after-sale application page: a framed
 * thumbnail for an image list and a product row with picture, name, detail lines and a separator.
 * Both views get their data only through bindings to their binding context, so they can be reused
 * as list item templates. Colours and styles come from GetStaticResource, which checks the page's
 * resources before the application's.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Views.Base;

namespace LanvoBex.ShopApp.Views.Orders
{
    [ShellRoute("after_sale_apply")]
    public partial class AfterSaleApplyPage : ToolbarPage
    {
        private object LoadImageItem()
        {
            var image = new Image
            {
                Aspect = Aspect.AspectFill
            };
            // The "." path binds the whole binding context, so each list item must itself be a
            // value Image.Source can take.
            image.SetBinding(Image.SourceProperty, ".");

            return new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(8) },
                StrokeThickness = 1,
                Stroke = new SolidColorBrush(Color.FromArgb("#EEEEEE")),
                Background = new SolidColorBrush(Colors.White),
                HeightRequest = 72,
                WidthRequest = 72,
                Content = image
            };
        }

        /// <summary>
        /// The outer grid uses an auto-width column for the picture and a star column for the text,
        /// with three auto rows: content, then a separator in row 2.
        /// </summary>
        private object LoadProductItem()
        {
            var grid = new Grid
            {
                Padding = new Thickness(0, 20, 0, 0),
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star)
                },
                ColumnSpacing = 8,
                RowSpacing = 0
            };

            var image = new Image
            {
                WidthRequest = 80,
                HeightRequest = 80
            };
            image.SetBinding(Image.SourceProperty, "ProductImage");
            image.Aspect = Aspect.AspectFill;
            // Start keeps the 80-unit picture at the top when the detail lines make the text
            // column taller.
            image.VerticalOptions = LayoutOptions.Start;
            grid.Children.Add(image);

            var infoGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                RowSpacing = 0
            };
            // Column 1 is the star column, so the name and details get whatever width the picture
            // leaves.
            Grid.SetColumn(infoGrid, 1);

            var nameLabel = new Label
            {
                FontSize = 16,
                TextColor = (Color)GetStaticResource("TextColorDark"),
                FontAttributes = FontAttributes.Bold
            };
            nameLabel.SetBinding(Label.TextProperty, "ProductName");
            infoGrid.Children.Add(nameLabel);

            var details = new VerticalStackLayout
            {
                Spacing = 0
            };
            // Row 1 puts the detail lines directly under the name.
            Grid.SetRow(details, 1);
            details.SetBinding(BindableLayout.ItemsSourceProperty, "Details");
            // Each entry in the bound Details list is rendered by the detail-line template as a new
            // row in the stack; the page is its parent, for resources and the view model.
            BindableLayout.SetItemTemplate(details, new DataTemplate(() => new DetailTemplates.DetailLine { parentValues = new object[] { this } }.LoadDataTemplate()));
            infoGrid.Children.Add(details);

            grid.Children.Add(infoGrid);

            var line = new BoxView();
            // Spanning both columns makes the separator run under both the picture and the text.
            Grid.SetColumnSpan(line, 2);
            Grid.SetRow(line, 2);
            line.Style = (Style)GetStaticResource("StyleBorderLine");
            line.Margin = new Thickness(0, 8, 0, 0);
            grid.Children.Add(line);

            return grid;
        }

        /// <summary>
        /// A key found in the page's own dictionary wins over one with the same key in the
        /// application; callers cast the result, so the entry must be of the expected type.
        /// </summary>
        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
