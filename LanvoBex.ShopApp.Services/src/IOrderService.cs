using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;

namespace LanvoBex.ShopApp.Services;

/// <summary>
/// Order queries, settlement, payment, after-sales and cart re-adding.
/// </summary>
public interface IOrderService : IBaseService
{
    /// <summary>
    /// 获取订单列表
    /// </summary>
    /// <param name="param"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<List<OrderListItemDto>> OrderSearchAsync(OrderSearchParam param, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取订单列表 (订单搜索)，带总数
    /// </summary>
    Task<PagedResultDto<OrderListItemDto>> OrderSearchPagedAsync(OrderSearchParam param, CancellationToken cancellationToken = default);

    /// <summary>
    /// Order overview for the current user.
    /// </summary>
    Task<OrderOverviewDto> GetOrderOverviewAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Settlement comes before SubmitOrderObservable, which takes the order to submit.
    /// </summary>
    IObservable<OrderSettlementDto?> OrderSettlementObservable(OrderSettlementParam param);

    IObservable<SubmitOrderResultDto?> SubmitOrderObservable(SubmitOrderDto param);


    IObservable<OrderDetailDto?> GetOrderDetailObservable(long id);

    /// <summary>
    /// This pay overload takes an OrderPrePayDto; the other overload takes an order id and returns
    /// a long.
    /// </summary>
    IObservable<OrderPrePayResultDto?> PayObservable(OrderPrePayDto pay);

    /// <summary>
    /// Callback and close both take the same client notify payload and differ only in the endpoint
    /// they call.
    /// </summary>
    IObservable<object?> PayCallbackObservable(OrderPayClientNotifyDto notity);
    IObservable<object?> PayCloseObservable(OrderPayClientNotifyDto notity);

    /// <summary>
    /// The result may be null when there is no routing data.
    /// </summary>
    Task<List<OmsRoutingResultDto>?> GetOmsFlowStatusAsync(long id, CancellationToken cancellationToken = default);
    /// <summary>
    /// 查询订单退款金额
    /// </summary>
    /// <param name="param">订单售后参数</param>
    /// <returns></returns>
    IObservable<RefundAmountDto?> QueryRefundAmountObservable(QueryRefundAmountDto param);
    /// <summary>
    /// 提交售后申请
    /// </summary>
    /// <param name="param">售后申请信息</param>
    /// <returns></returns>
    IObservable<long> SubmitAfterSaleObservable(SubmitAfterSaleDto param);


    /// <summary>
    /// 获取售后申请详情
    /// </summary>
    /// <param name="id">售后ID</param>
    /// <returns></returns>
    IObservable<AfterSaleDetailDto?> GetAfterSaleObservable(long id);
    
    /// <summary>
    /// 获取退款信息详情
    /// </summary>
    /// <param name="id">退款ID</param>
    /// <returns></returns>
    IObservable<RefundDetailDto?> GetRefundDetailAsync(long id);


    /// <summary>
    /// Observable counterpart of OrderSearchAsync, taking the same search parameters.
    /// </summary>
    IObservable<List<OrderListItemDto>?> QueryOrderListObservable(OrderSearchParam param);


    /// <summary>
    /// 订单确认收货
    /// </summary>
    /// <param name="id">订单ID</param>
    /// <returns></returns>
    IObservable<bool> ConfirmReceivingObservable(long id);

    /// <summary>
    /// 批量订单支付
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    IObservable<long> PayObservable(long id);

    /// <summary>
    /// 订单取消
    /// </summary>
    /// <param name="id">订单ID</param>
    /// <returns></returns>
    IObservable<bool> CancelOrderObservable(long id);

    /// <summary>
    /// 订单商品加入到购物车
    /// </summary>
    /// <param name="orderId"></param>
    /// <returns></returns>
    IObservable<List<AddOrderProductToCartDto>?> AddOrderProductsToCartObservable(long orderId);


    /// <summary>
    /// 订单支付状态
    /// </summary>
    /// <param name="id"></param>
    /// <param name="partPayId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    Task<OrderPayStatus> CheckOrderPayStatusAsync(long id, long partPayId, CancellationToken cancellationToken = default);
}
