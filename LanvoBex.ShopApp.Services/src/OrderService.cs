/*
 * Forwards order, payment and after-sales requests from the app to an IOrderApi client and hands
 * back each response after passing it through EnsureSuccess. Methods come in three styles: plain
 * awaited calls, awaited calls run inside a Polly policy that retries on timeout or socket errors,
 * and observables built by TaskToObservable, which gives each API call its cancellation token c.
 * The injected API client is the only shared state. No call order is needed beyond construction.
 */
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services.Extensions;
using Polly;
using System.Net.Sockets;
using System.Reactive.Linq;
using JetBrains.Annotations;

namespace LanvoBex.ShopApp.Services;

/// <summary>
/// 订单Rest服务实现
/// </summary>
[UsedImplicitly]
public class OrderService : IOrderService, IBaseService
{
    /// <summary>
    /// Set once in the constructor and used by every method, each of which forwards to one matching
    /// call on it.
    /// </summary>
    private readonly IOrderApi _api;

    public OrderService(IOrderApi api)
    {
        _api = api;
    }

    #region IOrderService接口实现
    /// <summary>
    /// 获取订单列表 (订单搜索)
    /// </summary>
    /// <param name="param"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<List<OrderListItemDto>?> OrderSearchAsync(OrderSearchParam param,
        CancellationToken cancellationToken = default)
    {
        // The same search call also backs OrderSearchPagedAsync and QueryOrderListObservable; this
        // method keeps only the item list of the checked response.
        var response = await _api.OrderSearchAsync(param, cancellationToken);

        var result = response.EnsureSuccess();
        // When the checked result is null, the null-conditional access returns null instead of a
        // list, which the nullable return type allows.
        return result?.Items;
    }

    /// <summary>
    /// 获取订单列表 (订单搜索)，带总数
    /// </summary>
    public async Task<PagedResultDto<OrderListItemDto>?> OrderSearchPagedAsync(OrderSearchParam param,
        CancellationToken cancellationToken = default)
    {
        var response = await _api.OrderSearchAsync(param, cancellationToken);
        // Unlike OrderSearchAsync, this returns the whole paged result rather than just its Items.
        return response.EnsureSuccess();
    }

    public async Task<OrderOverviewDto> GetOrderOverviewAsync(CancellationToken cancellationToken = default)
    {
        // Polly handles only TimeoutException and SocketException and retries three times after
        // the first try, so the server is called at most four times. Any other exception type ends
        // the call at once.
        return await Policy.Handle<TimeoutException>().Or<SocketException>()
            .RetryAsync(3)
            .ExecuteAsync(async () =>
            {
                // Every attempt reuses the same cancellation token. Cancellation is not one of the
                // handled exception types, so it is not retried.
                var response = await _api.GetOrderOverviewAsync(cancellationToken);
                var result = response.EnsureSuccess();
                return result;
            });
    }

    /// <summary>
    /// 订单结算 订单预算
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public IObservable<OrderSettlementDto> OrderSettlementObservable(OrderSettlementParam param)
    {
        // TaskToObservable supplies the token c, and the request body is forwarded unchanged; the
        // observable methods below follow the same pattern.
        return this.TaskToObservable(c => _api.OrderSettlementAsync(param, c));
    }

    /// <summary>
    /// 提交订单
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public IObservable<SubmitOrderResultDto> SubmitOrderObservable(SubmitOrderDto param)
    {
        return this.TaskToObservable(c => _api.SubmitOrderAsync(param, c));
    }

    public IObservable<OrderDetailDto> GetOrderDetailObservable(long id)
    {
        return this.TaskToObservable(c => _api.GetOrderDetailAsync(id, c));
    }

    public IObservable<OrderPrePayResultDto> PayObservable(OrderPrePayDto pay)
    {
        return this.TaskToObservable(c => _api.PayAsync(pay, c));
    }

    public IObservable<object> PayCallbackObservable(OrderPayClientNotifyDto notify)
    {
        // The callback and close methods take the same notify body type and both yield an untyped
        // object result.
        return this.TaskToObservable(c => _api.PayCallbackAsync(notify, c));
    }
    
    public IObservable<object> PayCloseObservable(OrderPayClientNotifyDto notify)
    {
        return this.TaskToObservable(c => _api.PayCloseAsync(notify, c));
    }
    
    /// <summary>
    /// 订单流程状态
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public async Task<List<OmsRoutingResultDto?>> GetOmsFlowStatusAsync(long id, CancellationToken cancellationToken = default)
    {
        // Uses the same retry rule as GetOrderOverviewAsync, with at most four calls and retries
        // only on timeout or socket errors. The returned list may contain null entries.
        return await Policy.Handle<TimeoutException>().Or<SocketException>()
            .RetryAsync(3)
            .ExecuteAsync(async () =>
            {
                var response = await _api.GetOmsFlowStatusAsync(id, cancellationToken);

                var result = response.EnsureSuccess();
                return result;
            });
    }

    /// <summary>
    /// 申请售后初始化 查询退款金额
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public IObservable<RefundAmountDto> QueryRefundAmountObservable(QueryRefundAmountDto param)
    {
        return this.TaskToObservable(c => _api.QueryRefundAmountAsync(param, c));
    }

    /// <summary>
    /// 提交售后
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public IObservable<long> SubmitAfterSaleObservable(SubmitAfterSaleDto param)
    {
        return this.TaskToObservable(c => _api.SubmitAfterSaleAsync(param, c));
    }

    /// <summary>
    /// 查询售后
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public IObservable<AfterSaleDetailDto> GetAfterSaleObservable(long id)
    {
        return this.TaskToObservable(c => _api.GetAfterSaleAsync(id, c));
    }
    
    /// <summary>
    /// 查询退款详情
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public IObservable<RefundDetailDto> GetRefundDetailAsync(long id)
    {
        return this.TaskToObservable(c => _api.GetRefundDetailAsync(id, c));
    }

    /// <summary>
    /// 查询订单列表
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public IObservable<List<OrderListItemDto>> QueryOrderListObservable(OrderSearchParam param)
    {
        // Reuses the order search call and projects each paged result down to its Items list.
        return this.TaskToObservable(c => _api.OrderSearchAsync(param, c))
            .Select(r => r.Items);
    }
    #endregion

    #region IHttpOrderService接口实现
    /// <summary>
    /// 确认收货
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public IObservable<bool> ConfirmReceivingObservable(long id)
    {
        return this.TaskToObservable(c => _api.ConfirmReceivingAsync(id, c));
    }

    /// <summary>
    /// 支付
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public IObservable<long> PayObservable(long id)
    {
        // This overload of PayObservable takes an order id instead of a prepay body and yields a
        // long.
        return this.TaskToObservable(c => _api.PayAsync(id, c));
    }

    public IObservable<bool> CancelOrderObservable(long id)
    {
        return this.TaskToObservable(c => _api.CancelOrderAsync(id, c));
    }

    /// <summary>
    /// 从订单中获取商品列表加到购物车
    /// </summary>
    /// <param name="orderId"></param>
    /// <returns></returns>
    public IObservable<List<AddOrderProductToCartDto>> AddOrderProductsToCartObservable(long orderId)
    {
        return this.TaskToObservable(c => _api.AddOrderProductsToCartAsync(orderId, c));

    }

    /// <summary>
    /// 查询支付状态
    /// </summary>
    /// <param name="id">SEDO, 系统级第三方订单ID</param>
    /// <param name="partPayId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<OrderPayStatus> CheckOrderPayStatusAsync(long id, long partPayId, CancellationToken cancellationToken = default)
    {
        // Only the two ids come from the caller: id fills SedoId, and PartPayAmount is always sent
        // as 0 for this check.
        var response = await _api.GetOrderPayStatusAsync(new OrderPayCheckDto
        {
            SedoId = id,
            PartPayId = partPayId,
            PartPayAmount = 0
        }, cancellationToken);

        var result = response.EnsureSuccess();
        return result;
    }
    #endregion
}
