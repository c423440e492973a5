namespace LanvoBex.ShopApp.Data.Enums.Orders
{
    /// <summary>
    /// 订单状态(0待付款|1待发货|2待签收|3已完成|4已取消). The next state of a paid order is the next
    /// value. All (全部) is the list filter for every state; (OrderStatus)(-1) on a model that has not
    /// loaded yet reads as no state.
    /// </summary>
    public enum OrderStatus
    {
        All = -1,
        /// <summary>
        /// 待付款
        /// </summary>
        PendingPayment = 0,
        NotPayed = PendingPayment,
        WAIT_ACCEPT = PendingPayment,
        /// <summary>
        /// 待发货
        /// </summary>
        PendingShipment = 1,
        Processing = PendingShipment,
        WaitDelivery = PendingShipment,
        Payed = PendingShipment,
        WAIT_SHIPPING = PendingShipment,
        /// <summary>
        /// 待签收
        /// </summary>
        PendingReceipt = 2,
        Delivered = PendingReceipt,
        SendOuted = PendingReceipt,
        SHIPPING = PendingReceipt,
        /// <summary>
        /// 已完成
        /// </summary>
        Completed = 3,
        Finish = Completed,
        CompletedOrder = Completed,
        RECEIVED = Completed,
        /// <summary>
        /// 已取消
        /// </summary>
        Canceled = 4,
        Cancelled = Canceled,
        Closed = Canceled,
        APPLY_REFUND = Canceled,
        /// <summary>
        /// 已到货 (not in the 0-4 scale above)
        /// </summary>
        Arrived = 5
    }

    /// <summary>
    /// 支付方式. The order result pages name the mini-app (paid in advance) payment Prepaid and
    /// Alipay, and the order submitted without payment Online.
    /// </summary>
    public enum PayMethod
    {
        /// <summary>
        /// 线上支付
        /// </summary>
        Online = 1,
        CashOnDelivery = Online,
        /// <summary>
        /// 线下支付
        /// </summary>
        Offline = 2,
        /// <summary>
        /// 微信公众号线下支付
        /// </summary>
        WeChatPublicOffline = 3,
        /// <summary>
        /// 小程序支付
        /// </summary>
        MiniApp = 4,
        Prepaid = MiniApp,
        Alipay = MiniApp
    }

    /// <summary>
    /// 线上支付渠道
    /// </summary>
    public enum OnlinePaymentType
    {
        Alipay = 1,
        AliPay = Alipay,
        WechatPay = 2,
        Weixin = WechatPay
    }

    /// <summary>
    /// 发货单状态
    /// </summary>
    public enum SedoBillStatus
    {
    }

    /// <summary>
    /// 售后类型1 仅退款；2 退货退款
    /// </summary>
    public enum AfterSaleType
    {
        OnlyRefund = 1,
        ReturnRefund = 2,
        RefundGoods = ReturnRefund
    }

    /// <summary>
    /// 售后状态  0 已申请；1已接受；2已拒绝；3解决失败；4解决成功；5已撤销  100(售后未申请)
    /// </summary>
    public enum AfterSaleState
    {
        Applied = 0,
        Accepted = 1,
        Rejected = 2,
        Failed = 3,
        Succeeded = 4,
        Revoked = 5,
        NotApplied = 100
    }

    /// <summary>
    /// 发货单来源系统类型（订单中心（131072)，门店系统（131073））
    /// </summary>
    public enum SourceSysTypeEnum
    {
        /// <summary>
        /// 订单中心: orders the customer places in the shop (自主下单)
        /// </summary>
        SelfService = 131072,
        /// <summary>
        /// 门店系统
        /// </summary>
        StoreSystem = 131073
    }

    /// <summary>
    /// 送货类型 1=送货上门 0=门店自提; the number is what the back end receives.
    /// </summary>
    public enum DeliverType
    {
        /// <summary>
        /// 门店自提
        /// </summary>
        ZhiQu = 0,
        /// <summary>
        /// 送货上门
        /// </summary>
        SongHuo = 1
    }

    /// <summary>
    /// 支付未完成页的状态: Pending (cancelled with time left) or Fail (error).
    /// </summary>
    public enum PaymentResultState
    {
        Pending = 0,
        Canceled = Pending,
        Fail = 1,
        Error = Fail
    }

    /// <summary>
    /// 订单详情返回给上一页的结果
    /// </summary>
    public enum OrderResult
    {
        Noting = 0,
        Overtime = 1
    }
}
