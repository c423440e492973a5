using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows.Input;
using Acr.UserDialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views.Orders;
using LanvoBex.ShopApp.Views.Sales;
using Microsoft.Extensions.Caching.Memory;

namespace LanvoBex.ShopApp.ViewModels.Orders;

/// <summary>
/// Order list page: status tabs, keyword, sort and source filters, which it sends to the list
/// component as an OrderSearchRequestMessage, and the row buttons the component sends back as
/// OrderOperateRequestMessage.
/// </summary>
public partial class OrderListViewModel : RouterViewModel
{
    private const string ACTION_BUY_AGAIN = "BuyAgain";
    private const string ACTION_PAY_NOW = "PayNow";
    private const string ACTION_PAY_REMAIN = "PayRemainFunds";
    private const string ACTION_VIEW_DELIVERY = "CheckLogistics";
    private const string ACTION_CONFIRM_RECEIPT = "ConfirmReceipt";

    private readonly IOrderService _orderService = ServiceLocator.GetService<IOrderService>();

    public OrderListViewModel()
    {
        // The tabs of the Mine page's order counters, in the same order.
        Filters = new ObservableCollection<OrderFilterItemModel>(new[]
        {
            OrderStatus.All,
            OrderStatus.PendingPayment,
            OrderStatus.PendingShipment,
            OrderStatus.PendingReceipt,
            OrderStatus.Completed
        }.Select(status => new OrderFilterItemModel(status) { SelectCallback = Select }));

        StrongReferenceMessenger.Default.SafeRegister<OrderOperateRequestMessage>(this, HandleOrderOperateRequestMessage);
    }

    public ObservableCollection<OrderFilterItemModel> Filters { get; }

    /// <summary>
    /// The selected status tab; null until a tab is selected.
    /// </summary>
    [ObservableProperty]
    private OrderStatus? _selectedStatus;

    [ObservableProperty]
    private string _searchText;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAscending))]
    private SortType _sortType = SortType.Descending;

    /// <summary>
    /// 0 all orders, 1 order-centre orders, 2 orders from the other sources.
    /// </summary>
    [ObservableProperty]
    private int _sourceSystemType;

    [ObservableProperty]
    private bool _showFilterView;

    /// <summary>
    /// Set once a page of orders has loaded.
    /// </summary>
    [ObservableProperty]
    private bool _isEnabled;

    public bool IsAscending => SortType == SortType.Ascending;

    /// <summary>
    /// Selects one status tab and searches with it.
    /// </summary>
    private void Select(OrderFilterItemModel item)
    {
        foreach (var filter in Filters)
        {
            filter.IsSelected = filter == item;
        }
        SelectedStatus = item.Status;
        Search();
    }

    /// <summary>
    /// Sends the current filters to the list, which reloads from its first page.
    /// </summary>
    private void Search()
    {
        ShowFilterView = false;
        StrongReferenceMessenger.Default.Send(new OrderSearchRequestMessage
        {
            Keyword = SearchText,
            Sort = SortType,
            Status = SelectedStatus ?? OrderStatus.All,
            SourceSystemType = SourceSystemType
        });
    }

    public ICommand SearchCommand => new RelayCommand(Search);

    /// <summary>
    /// Emptying the search box shows the whole list again.
    /// </summary>
    public ICommand TextChangeCommand => new RelayCommand(() =>
    {
        if (string.IsNullOrEmpty(SearchText))
        {
            Search();
        }
    });

    public ICommand ClearButtonCommand => new RelayCommand(() => SearchText = string.Empty);

    public ICommand ToggleShowFilterViewCommand => new RelayCommand(() => ShowFilterView = !ShowFilterView);

    /// <summary>
    /// Takes "Ascending" or "Descending"; applied by the next search.
    /// </summary>
    public ICommand ChangeSortCommand => new RelayCommand<string>(sort => SortType = Enum.Parse<SortType>(sort, true));

    /// <summary>
    /// Takes "0", "1" or "2"; applied by the next search.
    /// </summary>
    public ICommand ChangeSourceCommand => new RelayCommand<string>(source => SourceSystemType = int.Parse(source));

    /// <summary>
    /// Puts the sort and source back to newest first and all sources.
    /// </summary>
    public ICommand ResetCommand => new RelayCommand(() =>
    {
        SortType = SortType.Descending;
        SourceSystemType = 0;
    });

    public ICommand GobackCommand => new AsyncRelayCommand(() => RouterHelper.GotoAsync(".."));

    /// <summary>
    /// 立即支付
    /// </summary>
    public ICommand PayNowCommand => new RelayCommand<OrderListItemModel>(Pay);

    /// <summary>
    /// 支付尾款: the server gives the payment for what is still owed, as for a first payment.
    /// </summary>
    public ICommand PayTheBalanceCommand => new RelayCommand<OrderListItemModel>(Pay);

    /// <summary>
    /// 再来一单
    /// </summary>
    public ICommand BuyAgainCommand => new RelayCommand<OrderListItemModel>(BuyAgain);

    /// <summary>
    /// 查看物流
    /// </summary>
    public ICommand CheckLogisticsCommand => new AsyncRelayCommand<OrderListItemModel>(item =>
        GotoAsync<OrderFlowStatusPage>(null, true, new Dictionary<string, object>
        {
            { OrdersDetailViewModel.ParamOrderId, item.Id }
        }));

    /// <summary>
    /// 确认收货
    /// </summary>
    public ICommand ConfirmGoodsCommand => new AsyncRelayCommand<OrderListItemModel>(ConfirmGoodsAsync);

    private void HandleOrderOperateRequestMessage(object recipient, OrderOperateRequestMessage message)
    {
        if (message.Target is not OrderListItemModel item)
        {
            return;
        }

        var command = message.Action switch
        {
            ACTION_BUY_AGAIN => BuyAgainCommand,
            ACTION_PAY_NOW => PayNowCommand,
            ACTION_PAY_REMAIN => PayTheBalanceCommand,
            ACTION_VIEW_DELIVERY => CheckLogisticsCommand,
            ACTION_CONFIRM_RECEIPT => ConfirmGoodsCommand,
            _ => null
        };
        command?.Execute(item);
    }

    /// <summary>
    /// Asks the server for the payment of the order, then opens the payment page.
    /// </summary>
    private void Pay(OrderListItemModel item)
    {
        UserDialogs.Instance.ShowLoading("正在获取支付信息...");
        _orderService.PayObservable(item.Id)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe(partPayId =>
                {
                    UserDialogs.Instance.HideLoading();
                    GotoAsync<PayOrderPage>(null, true, new Dictionary<string, object>
                    {
                        { "OrderId", item.Id },
                        { "OrderNumber", item.BillNo },
                        { "PartPayId", partPayId },
                        { "PendingPaidAmount", item.WaitingPayAmount },
                    });
                },
                exception =>
                {
                    UserDialogs.Instance.HideLoading();
                    ToastUtil.Toast(exception.ConvertToMessage());
                });
    }

    /// <summary>
    /// Puts the order's products into the cart again and opens the cart.
    /// </summary>
    private void BuyAgain(OrderListItemModel item)
    {
        UserDialogs.Instance.ShowLoading("请稍后...");
        _orderService.AddOrderProductsToCartObservable(item.Id)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .Do(r =>
            {
                if (r != null)
                {
                    // The cart selects these items when it opens.
                    ServiceLocator.GetService<IMemoryCache>()?.Set("shopping_cart_selection", r.Select(i => new ShoppingCartSelectionDto
                    {
                        Id = i.Id,
                        ProductId = i.ShopProductId,
                        UnitId = i.ShopProductUnitId
                    }));
                }
                StrongReferenceMessenger.Default.Send(new ShoppingCartUpdatedMessage("order"));
                CartCommonViewModel.Default.RefreshCommand.Execute(null);
            })
            .UntilToDispose(this)
            .Subscribe(_ =>
                {
                    UserDialogs.Instance.HideLoading();
                    GotoAsync<WrapShoppingCartPage>();
                },
                exception =>
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.AlertAsync(exception.ConvertToMessage());
                });
    }

    /// <summary>
    /// After confirmation the list reloads through OrderStateChangeMessage.
    /// </summary>
    private async Task ConfirmGoodsAsync(OrderListItemModel item)
    {
        var confirmed = await UserDialogs.Instance.ConfirmAsync("是否确认收货？", null, "确认", "取消");
        if (!confirmed)
        {
            return;
        }

        UserDialogs.Instance.ShowLoading("请稍后...");
        _orderService.ConfirmReceivingObservable(item.Id)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe(_ =>
                {
                    UserDialogs.Instance.HideLoading();
                    ToastUtil.Toast("成功确认收货!");
                    StrongReferenceMessenger.Default.Send(new OrderStateChangeMessage(item.ShopOrderStatus, OrderStatus.Finish));
                },
                exception =>
                {
                    UserDialogs.Instance.HideLoading();
                    ToastUtil.Toast(exception.ConvertToMessage());
                });
    }

    protected override void Dispose(bool disposing)
    {
        StrongReferenceMessenger.Default.Unregister<OrderOperateRequestMessage>(this);
        base.Dispose(disposing);
    }
}
