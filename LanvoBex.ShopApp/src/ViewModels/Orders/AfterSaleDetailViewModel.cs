/*
 * Shows one order's after-sale record. Assigning OrderId, declared as a navigation query property,
 * fetches the record from the order service off the main thread and applies it to the model on the
 * main scheduler, or shows the error as a toast.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Shared;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Models.Extension;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Common;
using CommunityToolkit.Maui.Core;
using AutoMapper;

namespace LanvoBex.ShopApp.ViewModels.Orders;
[QueryProperty("OrderId", nameof(OrderId))]
public partial class AfterSaleDetailViewModel : RouterViewModel
{
    private IOrderService _orderService;
    public AfterSaleDetailModel Model { get; } = new AfterSaleDetailModel();
    private long _orderId;
    public AfterSaleDetailViewModel()
         :base()
    {
        _orderService = ServiceLocator.GetService<IOrderService>();
    }
    public long OrderId
    {
        get => _orderId;
        set
        {
            _orderId = value;
            // Each assignment starts a new fetch with the stored id, and nothing else triggers a
            // reload.
            GetDetail();
        }
    }
    private void GetDetail()
    {
        this._orderService.GetAfterSaleObservable(this.OrderId).SubscribeOn(Scheduler.Default).ObserveOn(MainScheduler.Instance).UntilToDispose(this)
            .Subscribe(
            (detail) =>
            {
                Model.Apply(detail);
            }, (e) =>
            {
                ToastUtil.Toast(e.ConvertToMessage());
            });
    }
}
