/*
 * Wires a category view to its view model: loading runs the refresh command and flags it
 * initialized, and the first Blazor page-initialized message for ProductCategory makes that page's
 * owner the view model and completes its Blazor initialization task.
 */
using LanvoBex.ShopApp.Blazor;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.ViewModels;
using CommunityToolkit.Mvvm.Messaging;
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvoBex.ShopApp.Views;

public partial class ProductCategoryPage : ContentView
{
    readonly ProductCategoryViewModel _viewmodel;

    public ProductCategoryPage()
    {
        InitializeComponent();
        // The cast relies on InitializeComponent having already set BindingContext to a
        // ProductCategoryViewModel; any other type makes it throw.
        _viewmodel = (ProductCategoryViewModel)BindingContext;

        StrongReferenceMessenger.Default.Register<BlazorPageInitializedMessage<ProductCategory>>(this, HandleBlazorPageInitializedMessage);
        this.Loaded += HandlePageLoaded;
    }

    void HandlePageLoaded(object sender, EventArgs e)
    {
        _viewmodel.RefreshCommand.Execute(null);
        _viewmodel.Initialized = true;
    }

    void HandleBlazorPageInitializedMessage(object recipient, BlazorPageInitializedMessage<ProductCategory> message)
    {
        // Unregistering first means each view handles at most one such message.
        StrongReferenceMessenger.Default.Unregister<BlazorPageInitializedMessage<ProductCategory>>(this);
        message.Page.Owner = _viewmodel;
        _viewmodel.IsBlazorPageInitialized = true;
        _viewmodel.BlazorInitializeTask.SetResult();
    }
}
