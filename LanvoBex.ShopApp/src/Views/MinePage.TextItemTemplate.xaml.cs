/*
 * Builds a data template that shows each item as a centered grey 14-point label displaying the
 * item itself.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace LanvoBex.ShopApp.Views
{
    public partial class MinePage : ContentView
    {
        private static DataTemplate CreateTextItemTemplate()
        {
            // The factory runs once for each item it renders, so each item gets its own Label.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Margin = new Thickness(24, 0),
                    FontSize = 14,
                    TextColor = new Color(0.4f, 0.4f, 0.4f, 1f),
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The "." path binds Text to the item object itself, not to one of its properties.
                label.SetBinding(Label.TextProperty, ".");
                return label;
            });
        }
    }
}
