/*
 * Shows a Blazor order list inside a Shell page and applies a status filter passed in the
 * navigation query. The constructor listens for the message that announces the Blazor component.
 * The handler stores the component, stops listening and completes a task. ApplyQueryAttributes
 * awaits that task before it selects the filter. On unload, the view model, component and web view
 * are disposed.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Blazor;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.ViewModels.Orders;
using Microsoft.AspNetCore.Components.WebView;

namespace LanvoBex.ShopApp.Views.Orders;
[ShellRoute("OrderList")]
public partial class OrderListPage : ContentPage, IQueryAttributable
{
    readonly OrderListViewModel _viewmodel;

    OrderListComponent? Component { get; set; }
    /// <summary>
    /// Completed once, by the first component message; the unregister before SetResult keeps a
    /// second message from reaching it.
    /// </summary>
    readonly TaskCompletionSource _componentInitializeTask = new();
    public OrderListPage()
    {
        InitializeComponent();
        // Relies on InitializeComponent having set the BindingContext, so it must run after that
        // call.
        _viewmodel = (OrderListViewModel)BindingContext;

        StrongReferenceMessenger.Default.SafeRegister<BlazorPageInitializedMessage<OrderListComponent>>(
           this, HandleBlazorPageInitialized);

        this.Unloaded += (_, _) =>
        {
            WebView.BlazorWebViewInitialized -= HandleBlazorWebViewInitialized;
            _viewmodel.Dispose();
            Component?.Dispose();
            WebView.Dispose();
        };
    }

    void HandleBlazorWebViewInitialized(object? sender, BlazorWebViewInitializedEventArgs args)
    {
    }

    void HandleBlazorPageInitialized(object recipient, BlazorPageInitializedMessage<OrderListComponent> message)
    {
        Component = message.Page;
        StrongReferenceMessenger.Default.Unregister<BlazorPageInitializedMessage<OrderListComponent>>(this);

        _componentInitializeTask.SetResult();
    }
    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // A status that is already selected is kept, so the query only sets the first filter.
        if (_viewmodel.SelectedStatus != null)
        {
            return;
        }
        OrderStatus status = OrderStatus.All;
        // An int is cast directly and a string is parsed ignoring case; a missing or null value
        // leaves All.
        if (query != null && query.TryGetValue("status", out object? stat))
        {
            if (stat != null)
            {
                if (stat is int i)
                {
                    status = (OrderStatus)i;
                }
                else if (stat is string s)
                {
                    status = Enum.Parse<OrderStatus>(s, true);
                }
                else
                {
                    status = Enum.Parse<OrderStatus>(stat.ToString() ?? "All", true);
                }
            }
        }

        await _componentInitializeTask.Task;
        // If no filter has this status, nothing is selected.
        _viewmodel.Filters.FirstOrDefault(t => t.Status == status)?.SelectCommand?.Execute(null);
    }
}
