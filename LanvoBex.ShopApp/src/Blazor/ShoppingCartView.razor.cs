/*
 * Blazor component that shows the shared cart data model and re-renders when a cart-state message
 * arrives. Initialization refreshes the cart, subscribes to that message on the strong-reference
 * messenger and then announces the component to other listeners. The click handlers open a
 * product's detail page, switch to the category tab, or change an item's quantity through the row
 * model's commands. The messenger keeps strong references, so Dispose must unregister the
 * component or it stays alive.
 */
using System;
using System.Threading.Tasks;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Utils;
using LanvoBex.Mobile.Framework.Helper;

namespace LanvoBex.ShopApp.Blazor;

public partial class ShoppingCartView : ComponentBase, IDisposable
{  

    public async Task RefreshAsync()
    {
        await DataModel.UpdateShoppingCartAsync();
    }

    protected override async Task OnInitializedAsync()
    {
        // Clears any earlier registrations of this instance, so a repeated initialization does not
        // stack handlers.
        StrongReferenceMessenger.Default.UnregisterAll(this);

        await RefreshAsync();

        if (!StrongReferenceMessenger.Default.IsRegistered<ShoppingCartStateChangedMessage>(this))
        {
            StrongReferenceMessenger.Default.Register<ShoppingCartStateChangedMessage>(this, (_, _) =>
            {
                // InvokeAsync moves the re-render onto the renderer's context, because the message
                // may be sent from another thread.
                _ = InvokeAsync(StateHasChanged);
            });
        }

        StrongReferenceMessenger.Default.Send(new BlazorPageInitializedMessage<ShoppingCartView>(this));
    }

    private async Task GotoProductDetailAsync(long id)
    {
        await RouterHelper.GotoAsync<ProductDetailPage>(args: new()
            {
                { nameof(ProductDetailPage.ParamProductId), id }
            });
    }

    private void GotoCategory(MouseEventArgs args)
    {
        MainPage.ChangeTab(1, vm =>
        {
            if (vm is not ProductCategoryViewModel viewModel)
            {
                return;
            }

            // All three presets are reset to 0, and only a view model that has already been
            // initialized is refreshed.
            viewModel.PresetPrimaryId = 0;
            viewModel.PresetSecondaryId = 0;
            viewModel.PresetTertiaryId = 0;

            if (viewModel.Initialized)
            {
                viewModel.RefreshCommand.Execute(null);
            }
        });
    }
    private async Task IncreaseQuantity(ShoppingCartSectionModel model)
    {
        // A null CheckStock yields null, not false, so the increase goes ahead; only an explicit
        // false blocks it.
        if (model.CheckStock?.Invoke() == false)
        {
            await ToastUtil.Toast(@"商品库存不足，请调整下单量");
            return;
        }

        model.IncreaseQuantityCommand.Execute(null);
    }
    private async Task DecreaseQuantity(ShoppingCartSectionModel model)
    {
        model.DecreaseQuantityCommand.Execute(null);
    }

    [Microsoft.AspNetCore.Components.Inject]
    private IJSRuntime JSRuntime { get; set; }

    /// <summary>
    /// Also callable from JavaScript under the identifier "Dispose".
    /// </summary>
    [JSInvokable("Dispose")]
    public void Dispose()
    {
        StrongReferenceMessenger.Default.UnregisterAll(this);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Comes from a process-wide singleton, so the cart state outlives this component.
    /// </summary>
    public ShoppingCartDataModel DataModel { get; } = Singleton.GetOrCreate<ShoppingCartDataModel>();
}
