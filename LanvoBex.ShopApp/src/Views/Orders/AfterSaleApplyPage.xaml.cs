/*
 * Builds a toolbar page reachable through a shell route and gives its SpecsLayout an item
 * template, so each bound item gets a view created by LoadProductItem.
 */
using CommunityToolkit.Maui.Core.Extensions;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.ViewModels.Orders;
using LanvoBex.ShopApp.Views.Base;
using LanvoBex.Mobile.Core.Services;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Shared;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;

namespace LanvoBex.ShopApp.Views.Orders
{
    [ShellRoute("after_sale_apply")]
    public partial class AfterSaleApplyPage : ToolbarPage
    {
        public AfterSaleApplyPage()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because SpecsLayout is only assigned once
            // the XAML has loaded.
            BindableLayout.SetItemTemplate(SpecsLayout, new DataTemplate(LoadProductItem));
        }
    }
}
