using global::Microsoft.Maui;
using global::Microsoft.Maui.Controls;
using global::Microsoft.Maui.Graphics;
using global::LanvoBex.ShopApp.Views.Control;

namespace LanvoBex.ShopApp.Views.Promotion {

    public partial class TimeLimitKillPage : global::LanvoBex.ShopApp.Views.Base.BasePage {

        private sealed partial class LimitItemTemplate {

            private static readonly Color GrayText = Color.FromArgb("#999999");

            internal object LoadDataTemplate() {
                var image = new Image {
                    Margin = new Thickness(0, 12, 0, 0),
                    Aspect = Aspect.Fill,
                    HeightRequest = 70,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    WidthRequest = 70
                };
                Grid.SetColumn(image, 0);
                image.SetBinding(Image.SourceProperty, "Image");

                var nameLabel = new Label {
                    FontSize = 15,
                    TextColor = Colors.Black
                };
                nameLabel.SetBinding(Label.TextProperty, "Name");

                var descLabel = new Label {
                    FontSize = 12,
                    TextColor = GrayText
                };
                descLabel.SetBinding(Label.TextProperty, "ProductDesc");

                var priceSpan = new Span { FontSize = 20 };
                priceSpan.SetBinding(Span.TextProperty, "Price");

                var priceLabel = new Label {
                    TextColor = Color.FromArgb("#FF4343"),
                    VerticalTextAlignment = TextAlignment.Center,
                    FormattedText = new FormattedString {
                        Spans = {
                            new Span { FontSize = 12, Text = "¥" },
                            priceSpan
                        }
                    }
                };
                priceLabel.Triggers.Add(new DataTrigger(typeof(Label)) {
                    Binding = PageBinding("BindingContext.Status"),
                    Value = "1",
                    Setters = {
                        new Setter { Property = Label.TextColorProperty, Value = Colors.Green }
                    }
                });

                var fromLabel = CreateFromLabel();

                var originalPriceLabel = new Label {
                    Margin = new Thickness(6, 3, 0, 0),
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 12,
                    TextColor = GrayText,
                    TextDecorations = TextDecorations.Strikethrough,
                    VerticalTextAlignment = TextAlignment.Center
                };
                originalPriceLabel.SetBinding(Label.TextProperty, new Binding("OriginalPrice", stringFormat: "¥{0}"));

                var originalPriceLayout = new HorizontalStackLayout {
                    Spacing = 4
                };
                originalPriceLayout.SetBinding(VisualElement.IsVisibleProperty, "IsShowPromotionOrgPrice");
                originalPriceLayout.Children.Add(originalPriceLabel);
                originalPriceLayout.Children.Add(CreateFromLabel());

                var priceLayout = new HorizontalStackLayout();
                Grid.SetRow(priceLayout, 0);
                priceLayout.Children.Add(priceLabel);
                priceLayout.Children.Add(fromLabel);
                priceLayout.Children.Add(originalPriceLayout);

                var buyButton = new Button {
                    Margin = new Thickness(5, 0, 5, 0),
                    HorizontalOptions = LayoutOptions.End,
                    Style = FindResource<Style>("ButtonHightLightStyle"),
                    Text = "马上抢",
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRowSpan(buyButton, 2);
                Grid.SetColumn(buyButton, 1);
                buyButton.SetBinding(VisualElement.IsEnabledProperty, PageBinding("BindingContext.Status", FindResource<IValueConverter>("ValueEqualsConverter"), "0"));
                buyButton.SetBinding(Button.CommandProperty, PageBinding("BindingContext.BuyCommand"));
                buyButton.SetBinding(Button.CommandParameterProperty, ".");
                buyButton.Triggers.Add(new DataTrigger(typeof(Button)) {
                    Binding = PageBinding("BindingContext.Status"),
                    Value = "1",
                    Setters = {
                        new Setter { Property = VisualElement.StyleProperty, Value = FindResource<Style>("ButtonDisEnabledStyle") }
                    }
                });

                var priceGrid = new Grid {
                    Padding = new Thickness(0),
                    ColumnDefinitions = {
                        new ColumnDefinition(GridLength.Star),
                        new ColumnDefinition(GridLength.Auto)
                    },
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions = {
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Auto)
                    },
                    RowSpacing = 0
                };
                priceGrid.Children.Add(priceLayout);
                priceGrid.Children.Add(buyButton);

                var progressBar = new TextProgressBar {
                    HeightRequest = 16,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    WidthRequest = 120
                };
                Grid.SetRow(progressBar, 1);
                progressBar.SetValue(TextProgressBar.BarWidthProperty, 120d);
                progressBar.SetValue(TextProgressBar.CornerRadioProperty, 8d);
                progressBar.SetBinding(TextProgressBar.ProgressProperty, "LimitRadio");
                progressBar.SetValue(TextProgressBar.ProgressBgColorProperty, Color.FromArgb("#F6F6F6"));
                progressBar.SetValue(TextProgressBar.ProgressTinColorProperty, Color.FromArgb("#FF5C39"));
                progressBar.SetBinding(TextProgressBar.TextProperty, "LimitDesc");
                progressBar.SetValue(TextProgressBar.TextColorProperty, Colors.White);
                progressBar.Triggers.Add(new DataTrigger(typeof(TextProgressBar)) {
                    Binding = PageBinding("BindingContext.Status"),
                    Value = "1",
                    Setters = {
                        new Setter { Property = TextProgressBar.ProgressTinColorProperty, Value = Colors.Green }
                    }
                });

                var limitImage = new Image {
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 16,
                    HorizontalOptions = LayoutOptions.Start,
                    Source = ImageSource.FromFile("limit_buy"),
                    WidthRequest = 30
                };
                limitImage.SetBinding(VisualElement.IsVisibleProperty, "IsLimit");

                var limitCountLabel = new Label {
                    FontSize = 12,
                    HorizontalOptions = LayoutOptions.Start,
                    HorizontalTextAlignment = TextAlignment.Start,
                    TextColor = GrayText,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(limitCountLabel, 1);
                limitCountLabel.SetBinding(VisualElement.IsVisibleProperty, "IsLimit");
                limitCountLabel.SetBinding(Label.TextProperty, new Binding("UserLimitCount", stringFormat: "限购{0}件"));

                var remainingLabel = new Label {
                    FontSize = 12,
                    HorizontalOptions = LayoutOptions.Start,
                    HorizontalTextAlignment = TextAlignment.Start,
                    TextColor = GrayText,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(remainingLabel, 2);
                remainingLabel.SetBinding(Label.TextProperty, new Binding("PromotionRemainingCount", stringFormat: "仅剩{0}件"));

                var limitGrid = new Grid {
                    Margin = new Thickness(0, 6, 0, 0),
                    ColumnDefinitions = {
                        new ColumnDefinition(GridLength.Auto),
                        new ColumnDefinition(GridLength.Auto),
                        new ColumnDefinition(GridLength.Star)
                    },
                    ColumnSpacing = 5
                };
                Grid.SetRow(limitGrid, 2);
                limitGrid.Children.Add(limitImage);
                limitGrid.Children.Add(limitCountLabel);
                limitGrid.Children.Add(remainingLabel);

                var infoLayout = new VerticalStackLayout {
                    Margin = new Thickness(2, 10),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Spacing = 5
                };
                Grid.SetColumn(infoLayout, 1);
                infoLayout.Children.Add(nameLabel);
                infoLayout.Children.Add(descLabel);
                infoLayout.Children.Add(priceGrid);
                infoLayout.Children.Add(progressBar);
                infoLayout.Children.Add(limitGrid);

                var contentGrid = new Grid {
                    Padding = new Thickness(8),
                    ColumnDefinitions = {
                        new ColumnDefinition(GridLength.Auto),
                        new ColumnDefinition(GridLength.Star)
                    }
                };
                contentGrid.Children.Add(image);
                contentGrid.Children.Add(infoLayout);

                var frame = new Frame {
                    Margin = new Thickness(16, 6, 16, 6),
                    Style = FindResource<Style>("ItemFrameStyle"),
                    Content = contentGrid
                };
                Grid.SetColumn(frame, 0);
                Grid.SetColumnSpan(frame, 2);

                var rootGrid = new Grid {
                    ColumnDefinitions = {
                        new ColumnDefinition(GridLength.Star),
                        new ColumnDefinition(GridLength.Auto)
                    },
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                rootGrid.Children.Add(frame);

                return new ViewCell { View = rootGrid };
            }

            private static Label CreateFromLabel() {
                var label = new Label {
                    Margin = new Thickness(0, 3, 0, 0),
                    FontSize = 12,
                    Text = "起",
                    TextColor = GrayText,
                    VerticalTextAlignment = TextAlignment.Center
                };
                label.SetBinding(VisualElement.IsVisibleProperty, "IsShowQi");
                return label;
            }

            private static Binding PageBinding(string path, IValueConverter converter = null, object converterParameter = null) {
                return new Binding(path, BindingMode.Default, converter, converterParameter, null,
                    new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(TimeLimitKillPage)));
            }

            private static T FindResource<T>(string key) where T : class {
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
                    return value as T;
                return null;
            }
        }
    }
}
