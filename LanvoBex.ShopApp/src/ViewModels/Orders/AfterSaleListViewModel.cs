/*
 * Pages through after-sale orders and handles the actions on each row. The base paging class calls
 * LoadDataAsync with a page number, which queries the order service for order status 99, five per
 * page, newest first. Convertor then maps each DTO to an AfterSaleItemModel. LoadPagedResultAsync
 * is a separate entry that returns one page together with the total count. The commands open
 * refund or after-sale detail pages keyed by OrderId, or put an order's products back in the cart
 * and open the cart page.
 */
using Acr.UserDialogs;

using AutoMapper;

using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Extensions;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Framework.ViewModels;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models.Extension;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views.Orders;
using LanvoBex.ShopApp.Views.Sales;

using Microsoft.Extensions.Caching.Memory;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Platform;

using Mopups.Services;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;

namespace LanvoBex.ShopApp.ViewModels.Orders;

public partial class AfterSaleListViewModel : BaseListPagingViewModel<OrderListItemDto, AfterSaleItemModel>
{
    public AfterSaleListViewModel()
    {

    }

    /// <summary>
    /// The same value is sent as the server page size in LoadDataAsync, so each server page matches
    /// one page of the base list.
    /// </summary>
    public override int PageSize => 5;

    /// <summary>
    /// A null input gives a null result through the null-conditional Select, and a completed task
    /// is returned. Three DTOs give three models in the same order.
    /// </summary>
    protected override Func<List<OrderListItemDto>?, Task<List<AfterSaleItemModel>?>> Convertor
    {
        get
        {
            return (items) =>
            {
                return Task.FromResult(items?.Select(item => item.MapTo()).ToList());
            };
        }
    }

    protected override Task<List<OrderListItemDto>?> LoadDataAsync(int pageNumber, CancellationToken cancellationToken = default)
    {
        // ToTask completes with the observable's last value, and the token cancels the wait.
        return ServiceLocator.GetService<IOrderService>().QueryOrderListObservable(new OrderSearchParam
        {
            ShopOrderStatus = 99,
            PageSize = PageSize,
            PageNum = pageNumber,
            Sort = "desc"
        }).ToTask(cancellationToken);
    }

    public Task<PagedResultDto<AfterSaleItemModel>> LoadPagedResultAsync(int pageNumber, int pageSize)
    {
        // The same token is passed to the search and to the continuation, so disposing the view
        // model stops both.
        var cts_token = this.ToDisposeToken();
        var all_task = ServiceLocator.GetService<IOrderService>().OrderSearchPagedAsync(new OrderSearchParam()
        {
            ShopOrderStatus = 99,
            PageSize = pageSize,
            PageNum = pageNumber,
            Sort = "desc"
        }, cts_token);
        // Items are mapped with the same MapTo used by Convertor, and TotalCount falls back to 0
        // when no count is present.
        return all_task.ContinueWith(task => new PagedResultDto<AfterSaleItemModel>()
        {
            Items = task.Result.Items?.Select(item => item.MapTo()).ToList(),
            TotalCount = task.Result?.TotalCount ?? 0
        }, cts_token);
    }

    /// <summary>
    /// Passes the order id under the "OrderId" key so the refund detail page can read it from its
    /// query.
    /// </summary>
    [RelayCommand]
    private Task RefundDetail(AfterSaleItemModel itemModel)
    {
        // 售后退款详情
        return GotoAsync<RefundDetailPage>(args: new Dictionary<string, object>
        {
            { "OrderId", itemModel.OrderId },
        });
    }

      
    /// <summary>
    /// Uses the same "OrderId" key as RefundDetail, but opens the after-sale detail page.
    /// </summary>
    [RelayCommand]
    private Task AfterSaleDetail(AfterSaleItemModel itemModel)
    {
        // 售后详情
        return GotoAsync<AfterSaleDetailPage>(args: new Dictionary<string, object>
        {
            { "OrderId", itemModel.OrderId },
        });
    }

     
    /// <summary>
    /// The loading dialog shown here is hidden in both the success handler and the error handler.
    /// </summary>
    [RelayCommand]
    private void OrderAgain(AfterSaleItemModel itemModel)
    {
        //回调成功后，自动加入购物车中，跳转页面
        UserDialogs.Instance.ShowLoading("请稍后...");
        // The request is subscribed on a background scheduler, while Do and Subscribe are observed
        // on the main scheduler so they can touch UI state.
        ServiceLocator.GetService<IOrderService>().AddOrderProductsToCartObservable(itemModel.OrderId)
              .SubscribeOn(Scheduler.Default)
              .ObserveOn(MainScheduler.Instance)
              .Do(r =>
              {
                  //记录本次购物车的所选 提交订单时根据selection调用移除购物车信息
                  if (r != null)
                  {
                      // The Select is stored unevaluated, so every reader of the cache entry
                      // enumerates r again.
                      ServiceLocator.GetService<IMemoryCache>().Set("shopping_cart_selection", r.Select(i => new ShoppingCartSelectionDto()
                      {
                          Id = i.Id,
                          ProductId = i.ShopProductId,
                          UnitId = i.ShopProductUnitId
                      }));
                  }
                  // The cart message and refresh run even when r is null, so the cart view reloads
                  // either way.
                  StrongReferenceMessenger.Default.Send(new ShoppingCartUpdatedMessage("order"));
                  CartCommonViewModel.Default.RefreshCommand?.Execute(null);
              })
              .UntilToDispose(this)
              .Subscribe(r =>
              {
                  UserDialogs.Instance.HideLoading();
                  // Navigation to the cart is started without awaiting it, after the loading
                  // dialog is hidden.
                  GotoAsync<WrapShoppingCartPage>();
              },
               exception =>
               {
                   UserDialogs.Instance.HideLoading();
                   // Errors are turned into readable text and shown in an alert instead of being
                   // rethrown.
                   UserDialogs.Instance.AlertAsync(exception.ConvertToMessage());
               });
    }

}
