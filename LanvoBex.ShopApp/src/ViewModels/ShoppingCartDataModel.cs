/*
 * Keeps a shopping cart, grouped by product, in sync with the cart service and works out its
 * selected totals. Messenger messages for cart updates, cart commands and login changes lead into
 * UpdateShoppingCartAsync. That method, holding a one-slot semaphore, either reloads the whole
 * cart through HandleUpdateResult or refreshes one product group, then recalculates amounts on the
 * main thread. Changes to the bound Items collection are posted to the main thread. Each handler
 * ends by broadcasting ShoppingCartStateChangedMessage. Selection survives reloads through a
 * cached selection list or through the ids that were unselected before.
 */
using AutoMapper;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Models.Sales;
using LanvoBex.ShopApp.Repository;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Maui.ApplicationModel;

namespace LanvoBex.ShopApp.ViewModels;

public class ShoppingCartDataModel : ObservableObject
{
    private decimal _freightAmount;

    private decimal _discountAmount;

    private decimal _totalAmount;

    private string _gifts;

    private bool _hasGifts;

    private decimal? _freeShippingTotalAmount;

    private decimal? _freeShippingRemainAmount;

    private bool _showFreeShippingTips;

    private string _freeShippingUnitType;

    /// <summary>
    /// Both services are resolved once, when the instance is constructed, through the service
    /// locator rather than by injection.
    /// </summary>
    private readonly IShoppingCartService _cartService = ServiceLocator.GetService<IShoppingCartService>();
    private readonly IMemoryCache _cache = ServiceLocator.GetService<IMemoryCache>();
    /// <summary>
    /// Initial count 1, so only one reload or single-product refresh runs at a time, and
    /// overlapping messages queue instead of interleaving their results.
    /// </summary>
    private readonly SemaphoreSlim _semaphoreSlim = new(1);

    // UI 绑定集合
    public ObservableRangeCollection<ShoppingCartItemGroup> Items { get; } = new();

    /// <summary>
    /// Each registration is guarded by IsRegistered because StrongReferenceMessenger throws when
    /// the same recipient registers twice for one message type. Strong registration also keeps this
    /// instance reachable for as long as it stays registered.
    /// </summary>
    public ShoppingCartDataModel()
    {
        if (!StrongReferenceMessenger.Default.IsRegistered<ShoppingCartUpdatedMessage>(this))
        {
            StrongReferenceMessenger.Default.Register<ShoppingCartUpdatedMessage>(
                this,
                HandleShoppingCartUpdatedMessage
            );
        }

        if (!StrongReferenceMessenger.Default.IsRegistered<ShoppingCartCommandMessage>(this))
        {
            StrongReferenceMessenger.Default.Register<ShoppingCartCommandMessage>(
                this,
                HandleShoppingCartCommandMessage
            );
        }

        if (!StrongReferenceMessenger.Default.IsRegistered<AuthenticationChangedMessage>(this))
        {
            StrongReferenceMessenger.Default.Register<AuthenticationChangedMessage>(
                this,
                async (recipient, message) =>
                {
                    // Login reloads the whole cart. Logout runs Reset on the main thread because
                    // it touches the bound collection. Refresh and any other type do nothing here,
                    // but the state-changed message below is still sent.
                    await (message.Type switch
                    {
                        AuthenticationChangedType.Login => UpdateShoppingCartAsync(),
                        AuthenticationChangedType.Logout => MainThread.InvokeOnMainThreadAsync(Reset),
                        AuthenticationChangedType.Refresh => Task.CompletedTask,
                        _ => Task.CompletedTask,
                    });

                    StrongReferenceMessenger.Default.Send(new ShoppingCartStateChangedMessage());
                }
            );
        }
    }

    private Task RefreshAsync() => UpdateShoppingCartAsync();

    /// <summary>
    /// async void because messenger handlers return void, so failures inside are not observed by
    /// the sender.
    /// </summary>
    private async void HandleShoppingCartCommandMessage(
        object recipient,
        ShoppingCartCommandMessage message
    )
    {
        // For "Clear", ContinueWith runs whether the cleanup succeeded or threw: any exception is
        // tracked and the cart is then reloaded from the server. Unwrap turns the resulting
        // Task<Task> into one awaitable task.
        await (message.Action switch
        {
            "ToggleSelectAll" => ToggleSelectAllAsync(),
            "Clear" => ClearShoppingCartAsync()
                .ContinueWith(t =>
                {
                    t.Exception?.Track();
                    return RefreshAsync();
                })
                .Unwrap(),
            "Refresh" => RefreshAsync(),
            _ => Task.CompletedTask,
        });
        StrongReferenceMessenger.Default.Send(new ShoppingCartStateChangedMessage());
    }

    private async void HandleShoppingCartUpdatedMessage(
        object recipient,
        ShoppingCartUpdatedMessage message
    )
    {
        // Cart updates are ignored while signed out, so a message from a guest session never
        // triggers a server fetch.
        if (!PreferenceService.IsAuthenticated)
            return;

        // Only a message from source "cart" (any casing) with a nonzero product id refreshes a
        // single group. For example, ("detail", 5) or ("cart", 0) both reload the whole cart.
        if (
            !string.Equals(message.Source, "cart", StringComparison.OrdinalIgnoreCase)
            || message.ProductId == 0
        )
        {
            await UpdateShoppingCartAsync();
        }
        else
        {
            await UpdateShoppingCartAsync(message.ProductId);
        }

        StrongReferenceMessenger.Default.Send(new ShoppingCartStateChangedMessage());
    }

    #region 属性
    public decimal FreightAmount
    {
        get => _freightAmount;
        set => SetProperty(ref _freightAmount, value);
    }

    public decimal DiscountAmount
    {
        get => _discountAmount;
        set => SetProperty(ref _discountAmount, value);
    }

    public decimal TotalAmount
    {
        get => _totalAmount;
        set => SetProperty(ref _totalAmount, value);
    }

    /// <summary>
    /// Recomputed on every read from Items. Because nothing raises change notifications for it
    /// automatically, callers use RefreshProperty after selection changes.
    /// </summary>
    public int SelectedCount => GetSelectedIds().Count();

    /// <summary>
    /// Counts only units with a positive quantity that are on sale. IsSelectedAll compares against
    /// this, so with 3 such units and 3 selected it is true, and with 0 selected it is false.
    /// </summary>
    public int TotalCount =>
        Items.Sum(t => t.Items.Count(a => a.Quantity > 0 && a.SaleStatus == ProductSaleStatus.Sale));

    // 判断全选状态
    public bool IsSelectedAll => SelectedCount > 0 && SelectedCount == TotalCount;

    public string Gifts
    {
        get => _gifts;
        set => SetProperty(ref _gifts, value);
    }
    public bool HasGifts
    {
        get => _hasGifts;

        set => SetProperty(ref _hasGifts, value);
    }

    public decimal? FreeShippingTotalAmount
    {
        get => _freeShippingTotalAmount;
        set => SetProperty(ref _freeShippingTotalAmount, value);
    }
    public decimal? FreeShippingRemainAmount
    {
        get => _freeShippingRemainAmount;
        set => SetProperty(ref _freeShippingRemainAmount, value);
    }

    public bool ShowFreeShippingTips
    {
        get => _showFreeShippingTips;
        set => SetProperty(ref _showFreeShippingTips, value);
    }
    public string FreeShippingUnitType
    {
        get => _freeShippingUnitType;
        set => SetProperty(ref _freeShippingUnitType, value);
    }

    #endregion

    #region 通用方法

    /// <summary>
    /// 设置选中状态
    /// </summary>
    /// <param name="state"></param>
    public void ChangeSelection(bool state)
    {
        // Groups whose combined stock check fails are skipped entirely, so their units keep
        // whatever selection they had.
        foreach (var item in Items)
        {
            if (item.CheckTotalStock())
            {
                // The group's selection-change handling is suspended while its units are toggled
                // in bulk and restored afterwards.
                item.SuppressSelectionChange();

                foreach (
                    var unit in item.Items.Where(a =>
                        a.Quantity != 0 && a.SaleStatus == ProductSaleStatus.Sale
                    )
                )
                {
                    unit.IsSelected = state;
                }

                item.RestoreSelectionChange();
            }
        }
        // SelectedCount and IsSelectedAll are computed properties, so the UI only sees the new
        // values through these explicit notifications.
        RefreshProperty(nameof(SelectedCount), nameof(IsSelectedAll));
    }

    public void Clear() => Items.Clear();

    public void RefreshProperty(params string[] properties)
    {
        foreach (var item in properties)
        {
            OnPropertyChanged(item);
        }
    }

    public void RefreshSelectionState()
    {
        RefreshProperty(nameof(SelectedCount), nameof(IsSelectedAll));
    }

    public void RemoveProduct(ShoppingCartItemGroup item) => Items.Remove(item);

    /// <summary>
    /// Returns without change when no group matches the product id.
    /// </summary>
    public void RemoveUnit(long productId, long unitId)
    {
        var product = Items.FirstOrDefault(t => t.ProductId == productId);
        if (product == null)
            return;

        var unit = product.Items.FirstOrDefault(t => t.UnitId == unitId);
        _ = product.Items.Remove(unit);
    }

    /// <summary>
    /// Deferred queries: each enumeration walks Items again as it stands at that moment, rather
    /// than a snapshot taken when the method was called.
    /// </summary>
    public IEnumerable<long> GetSelectedIds() =>
        Items.SelectMany(t => t.Items).Where(t => t.IsSelected).Select(t => t.Id);

    public IEnumerable<long> GetUnselectedIds() =>
        Items.SelectMany(t => t.Items).Where(t => !t.IsSelected).Select(t => t.Id);

    /// <summary>
    /// A productId of 0 or less means a full reload. Errors are tracked and swallowed, the
    /// semaphore is always released, and amounts are recalculated on the main thread even after a
    /// failed fetch.
    /// </summary>
    public async Task UpdateShoppingCartAsync(long productId = 0L)
    {
        try
        {
            await _semaphoreSlim.WaitAsync();

            if (productId > 0)
            {
                await UpdateSpecifiedCartItemAsync(productId);
            }
            else
            {
                await GetShoppingCartItemsAsync();
            }
        }
        catch (Exception ex)
        {
            ex.Track();
        }
        finally
        {
            _semaphoreSlim.Release();
        }

        await MainThread.InvokeOnMainThreadAsync(CalculateShoppingCartAmountAsync);
    }

    private async Task GetShoppingCartItemsAsync()
    {
        await ProductStockRunningModel.Instance.GetIsStockVisibleAsync(true);

        var result = await _cartService.GetShoppingCartItemsAsync();
        HandleUpdateResult(result);
    }

    /// <summary>
    /// A unit with a positive quantity is deleted on the server first. A zero-quantity unit exists
    /// only locally, so it is removed after a short pause. The final ShoppingCartUpdatedMessage
    /// with source "cart" comes back to this instance and triggers UpdateSpecifiedCartItemAsync for
    /// the same product.
    /// </summary>
    public async Task RemoveShoppingCartItemAsync(ShoppingCartItemModel model) =>
        await Proxy.GuardAsync(
                async () =>
                {
                    // 如果数量大于0，则删除远端
                    if (model.Quantity > 0)
                    {
                        await _cartService.DeleteShoppingCartAsync(model.Id);
                    }
                    // 否则等待
                    else
                    {
                        await Task.Delay(100);
                    }

                    // 移除商品项
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        var product = Items.FirstOrDefault(m => m.ProductId == model.ProductId);
                        if (product == null)
                            return;

                        // 有多条时，移除选中商品项
                        if (product.Items.Count > 1)
                        {
                            RemoveUnit(model.ProductId, model.UnitId);
                        }
                        // 只有一条时，移除商品
                        else
                        {
                            RemoveProduct(product);
                        }
                    });

                    // 刷新全局购物车数量
                    CartCommonViewModel.Default.RefreshCommand.Execute(null);

                    StrongReferenceMessenger.Default.Send(
                        new ShoppingCartUpdatedMessage("cart", model.ProductId)
                    );
                }
            );

    /// <summary>
    /// 更新指定的购物车商品项
    /// </summary>
    /// <param name="productId"></param>
    /// <returns></returns>
    private async Task UpdateSpecifiedCartItemAsync(long productId)
    {
        // Nothing changes when the server returns no rows for the product or the product group is
        // no longer in Items, as happens after its last unit was removed.
        var result = await _cartService.GetShoppingCartItemsAsync(productId);
        if (result == null || result.Count == 0)
            return;

        var product = Items.FirstOrDefault(t => t.ProductId == productId);
        if (product == null)
            return;

        // Snapshot of each unit's current selection, keyed by unit id, so the freshly fetched
        // models can inherit it. Unit ids within one group must be distinct, or ToDictionary
        // throws.
        var selectionState = product.Items.ToDictionary(t => t.UnitId, t => t.IsSelected);

        // 排序+处理选中状态
        var items = result
            .ProjectedAs<ShoppingCartItemModel>()
            .OrderByDescending(t => t.Factor)
            .ToList();

        items.ForEach(item =>
        {
            item.CheckStock = () => product.CheckTotalStock(item.Id);
            // A unit stays selected only if the group's combined stock check passes for the new
            // list. Units missing from the snapshot are passed true as the fallback, so they start
            // selected.
            item.IsSelected =
                product.CheckTotalStock(items)
                && selectionState.TryGetValue(item.UnitId, true);
            item.RemoveDelegate = RemoveShoppingCartItemAsync;
        });
        // The group's units are swapped on the main thread because the collection is bound to the
        // UI.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            product.Items.ReplaceRange(items);
        });
    }

    #endregion

    #region 计算总金额

    /// <summary>
    /// Runs after every reload and selection toggle. The lazy id query is handed to the service,
    /// and any failure is tracked while the previous amounts stay on screen.
    /// </summary>
    public async Task CalculateShoppingCartAmountAsync()
    {
        try
        {
            RefreshSelectionState();

            var ids = GetSelectedIds();
            var result = await _cartService.CalculateShoppingCartAmountAsync(ids);
            MainThread.BeginInvokeOnMainThread(() =>
            {
                TotalAmount = result.TotalAmount;
                DiscountAmount = result.DiscountAmount;
                FreightAmount = result.Freight;

                // Each qualifying detail becomes "name unit x qty" text. Two gifts give something
                // like "赠品：Pen boxx1;Tea bagx2" after the join below.
                var selectedGifts = result
                    .Details?.Where(t => t.ItemType == 13 && t.IsWholeGift)
                    .Select(t => $"{t.ProdName} {t.UnitName}x{t.Quantity}")
                    .ToList();

                if (selectedGifts?.Count > 0)
                {
                    var value = string.Join(";", selectedGifts);
                    Gifts = $"赠品：{value}";
                }
                // Gifts keeps its previous text when no gifts come back; only this flag turns
                // false.
                HasGifts = selectedGifts?.Count > 0;

                // The free-shipping amounts are written only when the server asks for the tip;
                // otherwise only the flag changes and the old amounts remain.
                if (result.FreightTogether?.IsNeedDisplay == true)
                {
                    ShowFreeShippingTips = true;
                    FreeShippingTotalAmount = result.FreightTogether.FreeMoneyOrQty;
                    FreeShippingRemainAmount = result.FreightTogether.ShortMoneyOrQty;
                    FreeShippingUnitType = result.FreightTogether.MoneyOrQtyName;
                }
                else
                {
                    ShowFreeShippingTips = false;
                }
            });
        }
        catch (Exception ex)
        {
            ex.Track();
        }
    }
    #endregion

    #region 清空 / 全选 / 选择
    /// <summary>
    /// Local state is wiped only after the server reports success. A false result leaves the items
    /// and the global product count untouched.
    /// </summary>
    public async Task ClearShoppingCartAsync()
    {
        var ret = await _cartService.CleanupShoppingCartAsync();
        if (ret)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                Reset();
                CartCommonViewModel.Default.ProductCount = 0;
            });
            StrongReferenceMessenger.Default.Send(new ShoppingCartClearedMessage());
        }
    }

    /// <summary>
    /// 切换全选状态
    /// </summary>
    public async Task ToggleSelectAllAsync()
    {
        // A stock shortage only shows a toast; the select-all attempt still goes ahead and simply
        // skips groups that fail the stock check.
        if (!IsSelectedAll)
        {
            // 库存不足
            if (Items.Any(t => !t.CheckTotalStock()))
            {
                await ToastUtil.Toast(
                    "商品库存不足，请调整下单量",
                    ToastDuration.Short,
                    14
                );
            }
        }
        // If selecting all changes nothing, everything is deselected instead. For example, with 4
        // units, 2 selected and the other 2 in a group short on stock, the count stays at 2, so
        // the toggle clears the selection.
        var selectedBefore = SelectedCount;
        ChangeSelection(!IsSelectedAll);
        // 没有可再选中的商品项时，取消全选
        if (selectedBefore > 0 && SelectedCount == selectedBefore)
        {
            ChangeSelection(false);
        }
        await CalculateShoppingCartAmountAsync();
    }

    /// <summary>
    /// 切换选择商品项
    /// </summary>
    /// <param name="model"></param>
    public async Task ToggleSelectUnitAsync(ShoppingCartItemModel model)
    {
        // A unit with a positive quantity can always be deselected. Selecting it is blocked only
        // when its stock check explicitly returns false, so a missing delegate allows selection.
        if (model.Quantity > 0)
        {
            // 库存正常
            if (!model.IsSelected)
            {
                if (model.CheckStock?.Invoke() == false) // 检查库存
                {
                    await Toast
                        .Make(
                            "您选择的商品库存不足",
                            ToastDuration.Short,
                            14
                        )
                        .Show();
                    return;
                }
            }
            model.IsSelected = !model.IsSelected;
        }
        else
        {
            // A zero-quantity unit can never be selected; clicking it only forces it off.
            model.IsSelected = false;
        }

        await CalculateShoppingCartAmountAsync();
    }

    #endregion

    #region 私有方法

    /// <summary>
    /// Touches the bound collection, so callers invoke it on the main thread. The free-shipping
    /// amounts are left as they were; only the tip flag is hidden.
    /// </summary>
    public void Reset()
    {
        Items.Clear();

        TotalAmount = FreightAmount = DiscountAmount = default;
        Gifts = string.Empty;
        HasGifts = false;
        ShowFreeShippingTips = false;
    }

    private void HandleUpdateResult(
        IReadOnlyCollection<ShoppingCartItemDto> result
    )
    {
        // An empty result posts a clear of the bound collection to the main thread.
        if (result == null || result.Count == 0)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                Items.Clear();
            });
        }

        Func<ShoppingCartItemModel, bool> selectSetter;
        // A non-empty cached selection list wins: only the listed ids are selected. Otherwise
        // earlier choices carry over by selecting every id that was not unselected before, so
        // newly added items start selected. Both rules also require IsValid and a positive
        // quantity. For example, if id 7 was unselected before and ids 7 and 8 come back, only 8
        // is selected.
        if (
            _cache.TryGetValue(
                "shopping_cart_selection",
                out List<ShoppingCartSelectionDto> selections
            )
            && selections?.Count > 0
        )
        {
            selectSetter = item =>
                item.IsValid && item.Quantity > 0 && selections.Any(t => t.Id == item.Id);
        }
        else
        {
            var notSelectedIds = GetUnselectedIds();
            selectSetter = item =>
                item.IsValid && item.Quantity > 0 && !notSelectedIds.Contains(item.Id);
        }

        var models = result.ProjectedAs<ShoppingCartItemModel>();

        // One group per product, with its stock taken from the first model's MinUnitStock.
        var products = models
            .GroupBy(t => t.ProductId)
            .Select(t => new ShoppingCartItemGroup
            {
                ProductId = t.Key,
                Stock = t.FirstOrDefault().MinUnitStock,
            })
            .ToList();

        foreach (var product in products)
        {
            // 排序+处理选中状态
            var units = models
                .Where(t => t.ProductId == product.ProductId)
                .OrderByDescending(t => t.Factor)
                .ToList();

            // Each unit's stock check is bound to its own group, and selection also requires the
            // group's combined stock check over all its units.
            units.ForEach(item =>
            {
                item.CheckStock = () => product.CheckTotalStock(item.Id);
                item.IsSelected =
                    selectSetter.Invoke(item) && product.CheckTotalStock(units);
                item.RemoveDelegate = RemoveShoppingCartItemAsync;
            });

            product.Add(units);

            // Every quantity edit is broadcast as a cart change from source "cart". A quantity of
            // 0 runs the remove command; any other valid quantity re-selects the unit when its
            // stock check passes.
            product.QuantityChanged = item =>
            {
                // 数量改变时，发送消息
                new ProductAddCartMessage(
                    "cart",
                    product.ProductId,
                    item.UnitId,
                    item.Quantity
                ).Send();
                // 数量为0时，删除
                if (item.Quantity == 0)
                {
                    item.RemoveCommand?.Execute(null);
                    return;
                }
                // 数量有效时，选中
                if (item.CheckStock?.Invoke() ?? false)
                {
                    item.IsSelected = true;
                }
            };
        }

        // The new groups replace the bound collection on the UI thread, and selection
        // notifications fire after the replacement so the counts match the new items.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            Items.ReplaceRange(products);
            RefreshSelectionState();
        });

        // The cached selection applies to one reload only; later reloads fall back to carrying
        // over the unselected ids.
        _cache.Remove("shopping_cart_selection");
    }

    #endregion
}
