/*
 * Loads and shows the refund detail for one order: navigation sets OrderId, whose setter fetches
 * the detail in the background and applies it to Model on the main thread.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Models.Extension;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;

namespace LanvoBex.ShopApp.ViewModels.Orders;

[QueryProperty(nameof(OrderId), nameof(OrderId))]
public class RefundDetailViewModel : RouterViewModel
{
	private IOrderService _orderService;

	public RefundDetailViewModel()
	{
		_orderService = ServiceLocator.GetService<IOrderService>();
	}
	public RefundDetailModel Model { get; } = new ();

	private long _orderId;
	public long OrderId
	{
		get => _orderId;
		// Every assignment starts a new fetch, even with an unchanged value; on failure a short
		// toast is shown and Model keeps its previous contents.
		set
		{
			_orderId = value;
			GetRefundDetail();
		}
	}

	private void GetRefundDetail()
	{
		_orderService.GetRefundDetailAsync(OrderId)
			.SubscribeOn(Scheduler.Default)
			.ObserveOn(MainScheduler.Instance)
			.UntilToDispose(this)
			.Subscribe((RefundDetailDto detail) => { Model.Apply(detail); }, (Exception e) => { ToastUtil.Toast(e.ConvertToMessage(), ToastDuration.Short); });
	}
}
