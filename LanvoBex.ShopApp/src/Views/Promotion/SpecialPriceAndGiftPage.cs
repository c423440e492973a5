/*
 * Builds a page that creates its own view model, binds to it, and recolors the status bar whenever
 * the view model raises a tab change, choosing the color from the reported tab value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.ViewModels.Promotion;
using LanvoBex.ShopApp.Views.Base;
using LanvoBex.ShopApp.Views.Promotion.SubViews;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Graphics;
using String = System.String;
using StackLayout = Microsoft.Maui.Controls.StackLayout;
using Math = System.Math;
using LanvoBex.ShopApp.Views.Control;
using Microsoft.Maui.Controls.PlatformConfiguration;
using View = Microsoft.Maui.Controls.View;
using CollectionView = Microsoft.Maui.Controls.CollectionView;
using ListView = Microsoft.Maui.Controls.ListView;

namespace LanvoBex.ShopApp.Views.Promotion;

[ShellRoute("FullGift")]
[StatusBarBehavior("#ff427b", StatusBarStyle.LightContent)]
public partial class SpecialPriceAndGiftPage : BasePage
{
    readonly SpecialPriceAndGiftViewModel _viewModel;
    public SpecialPriceAndGiftPage()
    {
        InitializeComponent();
        // Each page instance constructs a separate view model, which must exist before it becomes
        // the binding context and its event is subscribed.
        _viewModel = new SpecialPriceAndGiftViewModel();
        BindingContext = _viewModel;

        _viewModel.TabChanged += (sender, args) =>
        {
            // Only the first attached StatusBarBehavior is updated; with none attached, the tab
            // change leaves the status bar alone.
            if (Behaviors.OfType<StatusBarBehavior>().FirstOrDefault() is { } sb)
            {
                // Value 0 restores the color named in the class attribute, 1 switches to a second
                // color, and any other value makes the bar transparent.
                sb.StatusBarColor = args.Data switch
                {
                    0 => Color.FromArgb("#ff427b"),
                    1 => Color.FromArgb("#ff5044"),
                    _ => Colors.Transparent,                    
                };
            }
        };
    }
}
