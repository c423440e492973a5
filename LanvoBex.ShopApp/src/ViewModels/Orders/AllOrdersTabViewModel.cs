/*
 * Loads one tab of the order list, filtered by a single OrderStatus. On each page load the tab
 * reads the parent view model's search text and sort direction. It maps the results with
 * AutoMapper and attaches the parent's commands to every item, so row buttons act through the
 * parent. A failed load returns an empty list.
 */
using AutoMapper;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework.Extensions;
using LanvoBex.ShopApp.Data.Enums;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using LanvoBex.ShopApp.Models.Orders;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LanvoBex.Mobile.Framework;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Mopups.Services;
using Microsoft.Maui.Platform;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Services;
using System.Threading;
using System.Reactive.Linq;
using ZXing;
using LanvoBex.ShopApp.Views.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data;
using LanvoBex.Mobile.Core;
using Mopups.Pages;

namespace LanvoBex.ShopApp.ViewModels.Orders;

public partial class AllOrdersTabViewModel : BaseListPagingViewModel<OrderListItemModel>
{
    /// <summary>
    /// Supplies the search state and the shared commands, and is read afresh on every load.
    /// </summary>
    private OrderListViewModel _parentViewModel;

    public OrderStatus Status { get; set; }

    public override int PageSize => 10;
    private readonly IOrderService _orderService = ServiceLocator.GetService<IOrderService>();

    private IMapper _mapper = ServiceLocator.GetService<IMapper>();
    public AllOrdersTabViewModel(OrderListViewModel parentViewModel, OrderStatus status)
    {
        _parentViewModel = parentViewModel;
        Status = status;
    }

    /// <summary>
    /// Because parent values are read per call, a new search text or sort order takes effect on the
    /// next page load.
    /// </summary>
    protected override async Task<List<OrderListItemModel>?> LoadDataAsync(int pageNumber, CancellationToken cancellationToken = default)
    {
        // Status is cast to int for ShopOrderStatus. The sort is "asc" when the parent's
        // IsAscending is true and "desc" otherwise.
        OrderSearchParam param = new OrderSearchParam()
        {
            BillNoOrName = _parentViewModel.SearchText,
            Sort = _parentViewModel.IsAscending ? "asc" : "desc",
            PageNum = pageNumber,
            PageSize = 20,
            ShopOrderStatus = (int)Status
        };
        try
        {
            var items = await _orderService.OrderSearchAsync(param, cancellationToken);
            var orderList = _mapper.Map<List<OrderListItemModel>>(items);
            // Each mapped item gets references to the parent's commands, so all tabs share one set
            // of handlers.
            orderList.ForEach(t =>
            {
                t.PayNowCommand = _parentViewModel.PayNowCommand;
                t.OneMoreOrdeCommand = _parentViewModel.BuyAgainCommand;
                t.PayTheBalanceCommand = _parentViewModel.PayTheBalanceCommand;
                t.CheckLogisticsCommand = _parentViewModel.CheckLogisticsCommand;
                t.ConfirmGoodsCommand = _parentViewModel.ConfirmGoodsCommand;
            });
            // The parent is re-enabled only after a successful load and mapping.
            _parentViewModel.IsEnabled = true;
            return orderList;
        }
        catch (Exception)
        {
            // Any exception, including cancellation through the token, is swallowed and yields an
            // empty page.
            return new List<OrderListItemModel>();
        }
    }

  

    /// <summary>
    /// Opens the order detail page and passes the item's Id under the "ParamOrderId" key.
    /// </summary>
    [RelayCommand]
    private Task ToDetail(OrderListItemModel item)
    {
        return GotoAsync<OrderDetailPage>(args: new Dictionary<string, object>
        {
            {"ParamOrderId",item.Id}
        });
    }
     
}
