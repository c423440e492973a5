/*
 * Builds in code the view for one line of an after-sale return list. Row 0 holds price text with
 * sale badges, row 1 holds the received quantity and a return-quantity stepper, and row 2 holds a
 * dashed divider. Text and visibility bind to the line item's own properties. The stepper commands
 * bind to an element named "ViewModel", found through parentValues. parentValues should be set
 * before LoadDataTemplate runs, because both resource and name lookups read it.
 */
namespace LanvoBex.ShopApp.Views.Orders;

using LanvoBex.Mobile.Framework.Control;
using LanvoBex.ShopApp.Views.Base;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

public partial class AfterSaleApplyPage : ToolbarPage
{
    private sealed partial class DetailTemplates
    {
        internal sealed partial class DetailLine
        {
            /// <summary>
            /// Objects searched in array order by FindResource and FindReference, so the first
            /// entry that holds a key or name wins over later ones; null skips straight to
            /// application resources for resources.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                // The three Auto rows are info (0), quantities (1) and divider (2); infoLayout
                // gets no Grid.SetRow, so it stays in row 0.
                var rootGrid = new Grid { RowSpacing = 12.0 };
                rootGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
                rootGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
                rootGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));

                var infoLayout = new HorizontalStackLayout
                {
                    Margin = new Thickness(0.0, 12.0, 0.0, 0.0),
                    Spacing = 2.0
                };
                var priceLabel = new Label
                {
                    FontSize = 14.0,
                    TextColor = (Color)FindResource("TextColor666Dark")
                };
                // Spans render back to back, so items with UnitConvertName "A", Price 9.9,
                // Quantity 2 and UnitName "B" show "A | 已购 ￥9.9 x 2B", with no space before the
                // unit.
                var priceText = new FormattedString();
                priceText.Spans.Add(CreateBoundSpan("UnitConvertName"));
                priceText.Spans.Add(new Span { Text = " | " });
                priceText.Spans.Add(new Span { Text = "已购 ￥" });
                priceText.Spans.Add(CreateBoundSpan("Price"));
                priceText.Spans.Add(new Span { Text = " x " });
                priceText.Spans.Add(CreateBoundSpan("Quantity"));
                priceText.Spans.Add(CreateBoundSpan("UnitName"));
                priceLabel.FormattedText = priceText;
                infoLayout.Children.Add(priceLabel);
                // Each badge is shown only while its bound boolean is true; the flash-sale icon is
                // 44 wide because its image is wider than the other two at the same 14 height.
                infoLayout.Children.Add(CreateBadge("icon_on_sale", 26.0, "IsOnSale"));
                infoLayout.Children.Add(CreateBadge("icon_flash_sale", 44.0, "IsMiaosha"));
                infoLayout.Children.Add(CreateBadge("icon_sale_gift", 26.0, "IsGift"));
                rootGrid.Children.Add(infoLayout);

                // 2x2 layout: received label at row 0, column 0; stepper at row 0, column 1;
                // caption under the stepper at row 1, column 1.
                var quantityGrid = new Grid { RowSpacing = 0.0 };
                quantityGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
                quantityGrid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
                quantityGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
                quantityGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));
                Grid.SetRow(quantityGrid, 1);

                var receivedLabel = new Label
                {
                    TextColor = (Color)FindResource("TextColorDark"),
                    VerticalOptions = LayoutOptions.Center,
                    FontAttributes = FontAttributes.Bold
                };
                var receivedText = new FormattedString();
                receivedText.Spans.Add(new Span { Text = "实收" });
                receivedText.Spans.Add(CreateBoundSpan("ActualReceivedQtyStr"));
                receivedLabel.FormattedText = receivedText;
                quantityGrid.Children.Add(receivedLabel);

                var stepperLayout = new HorizontalStackLayout();
                Grid.SetColumn(stepperLayout, 1);
                // FindReference runs once per button, and the command path is read on that found
                // object rather than on the line item, so the reduce and add commands live on the
                // page's view model.
                stepperLayout.Children.Add(CreateStepButton("icon_reduce_quantity", FindReference("ViewModel"), "ReduceReturnQuantityCommand"));
                var quantityEntry = new ExtEntry
                {
                    WidthRequest = 40.0,
                    FontSize = 16.0,
                    TextColor = Colors.Black,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Center
                };
                // Entry.Text binds two-way by default, so typed digits write straight back to
                // ReturnQuantity alongside the stepper commands.
                quantityEntry.SetBinding(Entry.TextProperty, "ReturnQuantity");
                quantityEntry.KeyboardExt = KeyboardExt.ForceInteger;
                stepperLayout.Children.Add(quantityEntry);
                stepperLayout.Children.Add(CreateStepButton("icon_add_quantity", FindReference("ViewModel"), "AddReturnQuantityCommand"));
                quantityGrid.Children.Add(stepperLayout);

                var returnLabel = new Label
                {
                    FontSize = 14.0,
                    TextColor = (Color)FindResource("TextColor999"),
                    Text = "退货数量",
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0.0, 2.0, 0.0, 0.0)
                };
                Grid.SetColumn(returnLabel, 1);
                Grid.SetRow(returnLabel, 1);
                quantityGrid.Children.Add(returnLabel);
                rootGrid.Children.Add(quantityGrid);

                // Dashed divider with 2-unit dashes and 2-unit gaps, drawn as a 1-high rectangle
                // in a light grey stroke.
                var divider = new Microsoft.Maui.Controls.Shapes.Rectangle
                {
                    Fill = Brush.Transparent,
                    Stroke = new SolidColorBrush(new Color(0.93333334f, 0.93333334f, 0.93333334f, 1.0f)),
                    StrokeThickness = 4.0,
                    StrokeDashArray = new DoubleCollection(new[] { 2.0, 2.0 }),
                    StrokeDashOffset = 0.0,
                    HeightRequest = 1.0,
                    Margin = new Thickness(0.0, 4.0, 0.0, 0.0)
                };
                Grid.SetRow(divider, 2);
                Grid.SetColumnSpan(divider, 2);
                // The inverted converter hides the divider on the last line, so only the gaps
                // between lines get a separator.
                divider.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLast", converter: FindResource("InvertedBoolConvert") as IValueConverter));
                rootGrid.Children.Add(divider);

                return rootGrid;
            }

            /// <summary>
            /// Static helpers keep no state and can be shared by every line built from this
            /// template.
            /// </summary>
            private static Span CreateBoundSpan(string path)
            {
                var span = new Span();
                span.SetBinding(Span.TextProperty, path);
                return span;
            }

            private static Image CreateBadge(string source, double width, string visibilityPath)
            {
                var image = new Image
                {
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 14.0,
                    Aspect = Aspect.AspectFit,
                    WidthRequest = width,
                    Source = ImageSource.FromFile(source),
                    Margin = new Thickness(2.0, 0.0, 0.0, 0.0)
                };
                image.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
                return image;
            }

            /// <summary>
            /// Returns a 36x36 image that acts as a button through a tap gesture.
            /// </summary>
            private static Image CreateStepButton(string source, object viewModel, string commandPath)
            {
                var image = new Image
                {
                    WidthRequest = 36.0,
                    HeightRequest = 36.0,
                    Source = ImageSource.FromFile(source)
                };
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: viewModel));
                // Binding "." passes the line item itself as the command parameter, so one
                // view-model command knows which line to change.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                image.GestureRecognizers.Add(tapGestureRecognizer);
                return image;
            }

            /// <summary>
            /// Checks only the Resources of VisualElement entries in parentValues, then the
            /// application; a missing key returns null, which leaves the cast colors null.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        // The null check and TryGetValue together skip entries without a
                        // dictionary or without the key, so the search continues with the next
                        // parent.
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                    }
                }

                // Application-level fallback; if Application.Current is null here too, the method
                // falls through to null.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                {
                    return appValue;
                }

                return null;
            }

            /// <summary>
            /// Resolves a named element through each parent's name scope via FindByName; returns
            /// null when no parent has it, in which case the step buttons' command bindings get a
            /// null source.
            /// </summary>
            private object FindReference(string name)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is Element element && element.FindByName(name) is object found)
                        {
                            return found;
                        }
                    }
                }

                return null;
            }
        }
    }
}
