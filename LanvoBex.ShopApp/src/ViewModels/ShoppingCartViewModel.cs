/*
 * Backs the shopping cart tab, which has a "cart" view and a "freq" (frequently bought) view
 * selected through CurrentTab. Cart-wide actions are not carried out here but are broadcast as
 * ShoppingCartCommandMessage for a registered recipient to handle. The quantity commands change
 * quantities directly on the model objects that the view passes in. Settlement sends the selected
 * ids to the server for a check, then navigates to OrderPage with the selected items.
 * Authentication messages drive reloading and clearing, and Dispose unregisters the view model
 * from the messenger.
 */
using System.Windows.Input;
using Acr.UserDialogs;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Orders;

namespace LanvoBex.ShopApp.ViewModels;

public partial class ShoppingCartViewModel : MainTabViewModel
{
    private readonly IShoppingCartService _cartService = ServiceLocator.GetService<IShoppingCartService>();
    private readonly IProductService _productService = ServiceLocator.GetService<IProductService>();

    /// <summary>
    /// Starts on "cart"; switching to "freq" is what triggers loading the frequently bought list.
    /// </summary>
    private string _currentTab = "cart";

    public string CurrentTab
    {
        get => _currentTab;
        set => SetProperty(ref _currentTab, value);
    }

    /// <summary>
    /// Taken from Singleton.GetOrCreate rather than created per view model, unlike
    /// FrequentlyBoughtModel.
    /// </summary>
    public ShoppingCartDataModel ShoppingCartModel { get; } = Singleton.GetOrCreate<ShoppingCartDataModel>();

    public FrequentlyBoughtDataModel FrequentlyBoughtModel { get; } = new();

    public ICommand SwitchTabCommand => new Command<string>(args =>
    {
        // Selecting the tab that is already active does nothing, but every switch to "freq"
        // fetches the list again.
        if (string.Equals(CurrentTab, args))
        {
            return;
        }
        CurrentTab = args;
        if (CurrentTab == "freq")
        {
            GetFrequentlyBoughtItemsCommand.Execute(null);
        }
    });

    public ICommand GotoCatalogCommand => new Command(() =>
    {
        MainPage.ChangeTab(1);
    });

    /// <summary>
    /// The toolkit generates GotoProductDetailCommand from this method. Because
    /// AllowConcurrentExecutions is false, the command cannot start again while a navigation is
    /// still running.
    /// </summary>
    [RelayCommand(AllowConcurrentExecutions = false)]
    private async global::System.Threading.Tasks.Task GotoProductDetailAsync(long id)
    {
        await RouterHelper.GotoAsync<ProductDetailPage>(null, true, new Dictionary<string, object>
        {
            { "ParamProductId", id }
        });
    }

    private AsyncRelayCommand _productSettlementCommand;

    public IAsyncRelayCommand ProductSettlementCommand => _productSettlementCommand ?? (_productSettlementCommand = new AsyncRelayCommand(ProductSettlement));

    private async Task ProductSettlement()
    {
        var ids = ShoppingCartModel.GetSelectedIds();
        // With nothing selected, the method returns without a server call or any message.
        if (ids.IsNullOrEmpty())
        {
            return;
        }

        try
        {
            UserDialogs.Instance.ShowLoading("正在检查购物车商品...");
            var checkResult = await _cartService.CheckShoppingCartAsync(ids);
            if (!string.IsNullOrWhiteSpace(checkResult.ErrorMessage))
            {
                // A non-blank ErrorMessage is turned into an exception so that it reaches the same
                // catch as request failures and is shown as a toast.
                throw new GartedorA1Exception(checkResult.ErrorMessage);
            }
            UserDialogs.Instance.HideLoading();

            // Passes only the selected items from every group, flattened into one list under
            // "param_product_list".
            await GotoAsync<OrderPage>(null, true, new Dictionary<string, object>
            {
                ["param_product_list"] = ShoppingCartModel.Items
                    .SelectMany(group => group.Items?.Where(item => item.IsSelected))
                    .ToList()
            });
        }
        catch (Exception exception)
        {
            UserDialogs.Instance.HideLoading();
            // Waits 200 ms after hiding the loading dialog before showing the toast.
            await Task.Delay(200);
            await Toast.Make(exception.GetPromptMessage("系统错误")).Show();
        }
    }

    /// <summary>
    /// The three cart-wide commands send "Clear", "Refresh" or "ToggleSelectAll" through the
    /// messenger and do not change any state here.
    /// </summary>
    public ICommand ClearShoppingCartCommand => new RelayCommand(() =>
    {
        StrongReferenceMessenger.Default.Send(new ShoppingCartCommandMessage("Clear"));
    });

    public ICommand RefreshShoppingCartCommand => new RelayCommand(() =>
    {
        StrongReferenceMessenger.Default.Send(new ShoppingCartCommandMessage("Refresh"));
    });

    public ICommand ToggleSelectAllCommand => new RelayCommand(() =>
    {
        StrongReferenceMessenger.Default.Send(new ShoppingCartCommandMessage("ToggleSelectAll"));
    });

    public ICommand BuyProductCommand => new AsyncRelayCommand<ProductItemDataModel>(async args =>
    {
        await NavigationHelper.PushPopupAsync(() => new ProductBuyPage(args));
    });

    /// <summary>
    /// Chooses by runtime type. A product changes its first unit, and a unit changes itself. A
    /// ShoppingCartSectionModel is increased only when its product group is found in the cart and
    /// CheckTotalStock(0, 0) returns true. Any other argument type is ignored.
    /// </summary>
    public ICommand IncreaseQuantityCommand => new RelayCommand<object>(args =>
    {
        if (args is ProductItemDataModel product)
        {
            product.Units[0].Quantity++;
        }
        else if (args is ProductUnitDataModel productUnit)
        {
            productUnit.Quantity++;
        }
        else if (args is ShoppingCartSectionModel ladder)
        {
            var productGroup = ShoppingCartModel.Items.FirstOrDefault(t => t.ProductId == ladder.ProductId);
            if (productGroup == null)
            {
                return;
            }
            if (!productGroup.CheckTotalStock(0, 0))
            {
                return;
            }

            ladder.Quantity++;
        }
    });

    /// <summary>
    /// Each branch stops at zero. Unlike increasing, decreasing makes no stock check.
    /// </summary>
    public ICommand DecreaseQuantityCommand => new RelayCommand<object>(args =>
    {
        if (args is ProductItemDataModel product)
        {
            if (product.Units[0].Quantity > 0)
            {
                product.Units[0].Quantity--;
            }
        }
        else if (args is ProductUnitDataModel productUnit)
        {
            if (productUnit.Quantity > 0)
            {
                productUnit.Quantity--;
            }
        }
        else if (args is ShoppingCartSectionModel ladder)
        {
            if (ladder.Quantity > 0)
            {
                ladder.Quantity--;
            }
        }
    });

    protected override void OnAuthenticationChanged(object recipient, AuthenticationChangedMessage message)
    {
        switch (message.Type)
        {
            case AuthenticationChangedType.Login:
                // Not awaited, so the login handler returns before the reload finishes.
                ReloadAsync();
                break;
            case AuthenticationChangedType.Logout:
                // On logout both lists are emptied locally, with no server call.
                ShoppingCartModel.Items.Clear();
                FrequentlyBoughtModel.Items.Clear();
                break;
        }
    }

    /// <summary>
    /// Because the method is async void, callers cannot await it. The loading dialog is hidden even
    /// when the reload throws, but the exception then leaves the method and callback is not
    /// invoked.
    /// </summary>
    internal async void Initialize(Action callback = null)
    {
        try
        {
            UserDialogs.Instance.ShowLoading("加载中...");
            await ReloadAsync();
        }
        finally
        {
            UserDialogs.Instance.HideLoading();
        }

        callback?.Invoke();
    }

    public override ICommand RefreshCommand => new AsyncRelayCommand(ReloadAsync);

    private Task ReloadAsync()
    {
        // Only the frequently bought list is reloaded; cart items are not fetched here. Reset
        // clears the old list before the request starts.
        Reset();

        return Task.WhenAll(
            GetFrequentlyBoughtItemsAsync());
    }

    private void Reset()
    {
        FrequentlyBoughtModel.Items.Clear();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // StrongReferenceMessenger keeps strong references to its recipients, so the view
            // model is removed from it when disposed.
            StrongReferenceMessenger.Default.UnregisterAll(this);
        }

        base.Dispose(disposing);
    }
}
