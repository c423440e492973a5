using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvoBex.Mobile.Framework.Control
{
    /// <summary>
    /// 售后申请的商品规格项：商品图片、名称，以及各规格行（单位、已购单价 x 数量、实收数量）
    /// 和退货数量步进器。步进按钮执行页面 BindingContext 的 ReduceReturnQuantityCommand /
    /// AddReturnQuantityCommand，参数为该规格行。
    /// </summary>
    public class SpecControl : ContentView
    {
        public SpecControl()
        {
            var grid = new Grid
            {
                Padding = new Thickness(0, 20, 0, 0),
                ColumnSpacing = 8,
                ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) },
            };

            var image = new Image { WidthRequest = 80, HeightRequest = 80, Aspect = Aspect.AspectFill, VerticalOptions = LayoutOptions.Start };
            image.SetBinding(Image.SourceProperty, "ProductImage");
            grid.Children.Add(image);

            var info = new VerticalStackLayout();
            Grid.SetColumn(info, 1);
            var name = new Label { FontSize = 16, FontAttributes = FontAttributes.Bold, TextColor = Color.FromArgb("#333333") };
            name.SetBinding(Label.TextProperty, "ProductName");
            info.Children.Add(name);

            var details = new VerticalStackLayout();
            details.SetBinding(BindableLayout.ItemsSourceProperty, "Details");
            BindableLayout.SetItemTemplate(details, new DataTemplate(CreateDetailItem));
            info.Children.Add(details);
            grid.Children.Add(info);

            Content = grid;
        }

        private static object CreateDetailItem()
        {
            var root = new Grid { RowSpacing = 4, ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) } };
            root.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            root.RowDefinitions.Add(new RowDefinition(GridLength.Auto));

            var price = new Label { FontSize = 14, TextColor = Color.FromArgb("#666666"), Margin = new Thickness(0, 12, 0, 0) };
            price.FormattedText = new FormattedString
            {
                Spans = { Bound("UnitConvertName"), new Span { Text = " | 已购 ￥" }, Bound("Price"), new Span { Text = " x " }, Bound("Quantity"), Bound("UnitName") }
            };
            Grid.SetColumnSpan(price, 2);
            root.Children.Add(price);

            var received = new Label { FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.Center };
            received.FormattedText = new FormattedString { Spans = { new Span { Text = "实收" }, Bound("ActualReceivedQtyStr") } };
            Grid.SetRow(received, 1);
            root.Children.Add(received);

            var stepper = new HorizontalStackLayout { VerticalOptions = LayoutOptions.Center };
            stepper.Children.Add(StepButton("-", "ReduceReturnQuantityCommand"));
            var quantity = new Entry { WidthRequest = 40, FontSize = 16, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center, Keyboard = Keyboard.Numeric };
            quantity.SetBinding(Entry.TextProperty, "ReturnQuantity");
            stepper.Children.Add(quantity);
            stepper.Children.Add(StepButton("+", "AddReturnQuantityCommand"));
            var caption = new Label { Text = "退货数量", FontSize = 14, TextColor = Color.FromArgb("#999999"), HorizontalOptions = LayoutOptions.Center };
            var quantityLayout = new VerticalStackLayout { Children = { stepper, caption } };
            Grid.SetRow(quantityLayout, 1);
            Grid.SetColumn(quantityLayout, 1);
            root.Children.Add(quantityLayout);
            return root;
        }

        private static Span Bound(string path)
        {
            var span = new Span();
            span.SetBinding(Span.TextProperty, path);
            return span;
        }

        private static Button StepButton(string text, string commandPath)
        {
            var button = new Button { Text = text, WidthRequest = 32, HeightRequest = 32, Padding = 0, BackgroundColor = Colors.Transparent, TextColor = Colors.Black };
            button.SetBinding(Button.CommandProperty, new Binding("BindingContext." + commandPath, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Page))));
            button.SetBinding(Button.CommandParameterProperty, ".");
            return button;
        }
    }
}
