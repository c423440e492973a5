using System.Threading;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;

using Refit;

namespace LanvoBex.ShopApp.Rest
{
    /// <summary>
    /// 订单相关
    /// </summary>
    [Headers("Authorization: Bearer")]
    public interface IOrderApi
    {
        /// <summary>
        /// 订单搜索
        /// </summary>
        /// <param name="param"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/order/search")]
        Task<ApiResponse<PagedResultDto<OrderListItemDto>?>> OrderSearchAsync(OrderSearchParam param, CancellationToken cancellationToken);

        /// <summary>
        /// 订单概况
        /// </summary>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/order/overview")]
        Task<ApiResponse<OrderOverviewDto?>> GetOrderOverviewAsync(CancellationToken cancellationToken);

        /// <summary>
        /// 订单结算
        /// </summary>
        /// <param name="param"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/order/settlement")]
        Task<ApiResponse<OrderSettlementDto?>> OrderSettlementAsync(OrderSettlementParam param, CancellationToken cancellationToken);

        /// <summary>
        /// 订单提交
        /// </summary>
        /// <param name="param"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/order/submit")]
        Task<ApiResponse<SubmitOrderResultDto?>> SubmitOrderAsync(SubmitOrderDto param, CancellationToken cancellationToken);

        /// <summary>
        /// 订单详情
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/order/detail/{id}")]
        Task<ApiResponse<OrderDetailDto?>> GetOrderDetailAsync(long id, CancellationToken cancellationToken);

        #region 订单支付相关接口

        /// <summary>
        /// 交易预支付,建议业务系统应该以异步消息队列方式调用。
        /// </summary>
        /// <param name="pay"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/order/prePay")]
        Task<ApiResponse<OrderPrePayResultDto?>> PayAsync(OrderPrePayDto pay, CancellationToken cancellationToken);


        /// <summary>
        /// 交易支付通知
        /// </summary>
        /// <param name="notify"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/order/pay/paySuccess")]
        Task<ApiResponse<object?>> PayCallbackAsync(OrderPayClientNotifyDto notify, CancellationToken cancellationToken);

        /// <summary>
        /// 交易关闭通知
        /// </summary>
        /// <param name="notify"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/order/notify/close")]
        Task<ApiResponse<object?>> PayCloseAsync(OrderPayClientNotifyDto notify, CancellationToken cancellationToken);


        /// <summary>
        /// 交易支付状态查询
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/order/query/payStatus")]
        Task<ApiResponse<OrderPayStatus>> GetOrderPayStatusAsync(OrderPayCheckDto condition, CancellationToken cancellationToken);

        /// <summary>
        /// 订单流转状态查询
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/order/omsFlowStatus/{id}")]
        Task<ApiResponse<List<OmsRoutingResultDto>?>> GetOmsFlowStatusAsync(long id, CancellationToken cancellationToken);

        #endregion

        #region 售后相关

        /// <summary>
        /// 批量查询售退退款金额
        /// </summary>
        /// <param name="param"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/order/refund/amount")]
        Task<ApiResponse<RefundAmountDto?>> QueryRefundAmountAsync(QueryRefundAmountDto param, CancellationToken cancellationToken);

        /// <summary>
        /// 提交售后
        /// </summary>
        /// <param name="param"></param>
        /// <param name="cancellationToken"></param>
        [Post("/api/v1/order/refund/submit")]
        Task<ApiResponse<long>> SubmitAfterSaleAsync(SubmitAfterSaleDto param, CancellationToken cancellationToken);

        /// <summary>
        /// 退款售后详情
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/order/refund/{id}")]
        Task<ApiResponse<AfterSaleDetailDto?>> GetAfterSaleAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// 退款详情
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/refundDocument/detail/{id}")]
        Task<ApiResponse<RefundDetailDto?>> GetRefundDetailAsync(long id, CancellationToken cancellationToken);

        #endregion

        /// <summary>
        /// 确认收货
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/order/confirmReceiving/{id}")]
        Task<ApiResponse<bool>> ConfirmReceivingAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// 订单-支付（待支付=》已支付）
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/order/{id}/billPay")]
        Task<ApiResponse<long>> PayAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="id"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/order/cancelOrder/{id}")]
        Task<ApiResponse<bool>> CancelOrderAsync(long id, CancellationToken cancellationToken);

        /// <summary>
        /// 复购-加入购物车
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="cancellationToken"></param>
        [Get("/api/v1/order/addOrderProductCart/{orderId}")]
        Task<ApiResponse<List<AddOrderProductToCartDto>>> AddOrderProductsToCartAsync(long orderId, CancellationToken cancellationToken);
    }
}
