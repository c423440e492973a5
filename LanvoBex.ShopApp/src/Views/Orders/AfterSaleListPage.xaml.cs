/*
 * Builds a MAUI page from its XAML, then passes the page's ViewModel to Component through a
 * parameter dictionary.
 */
using System.Collections.Generic;
using LanvoBex.Mobile.Framework;
using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp.Views.Orders
{
    [ShellRoute(new[] { "after_sale_list" })]
    public partial class AfterSaleListPage : ContentPage
    {
        public AfterSaleListPage()
        {
            InitializeComponent();
            // Assigning a new dictionary replaces any parameters Component already held, leaving
            // only the "ViewModel" entry.
            Component.Parameters = new Dictionary<string, object>
            {
                ["ViewModel"] = ViewModel
            };
        }
    }
}
