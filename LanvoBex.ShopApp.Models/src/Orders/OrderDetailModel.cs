/*
 * Holds the detail of one order for a bound view. Toolkit-generated observable properties carry
 * the order's amounts, status, payment, contact and delivery data. Computed properties derive
 * flags from them, such as whether receipt can be confirmed, whether a final payment is owed and
 * whether logistics can be checked. Computed properties raise no change events of their own, so
 * the partial change hooks raise them when an input property changes. Run raises the remaining
 * computed values and marks the last product and each product's last unit, so it is meant to be
 * called once the fields and Products are filled.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.Mobile.Core;
using System.Collections.Generic;
using System;
using System.Linq;

namespace LanvoBex.ShopApp.Models.Orders
{
    /// <summary>
    /// 订单详情model
    /// </summary>
    [INotifyPropertyChanged]

    public  partial class OrderDetailModel : IModel
    {

        /// <summary>
        /// 商品
        /// </summary>
        public ObservableRangeCollection<OrderDetailProductModel> Products { get; } = new ObservableRangeCollection<OrderDetailProductModel>();
        #region

        /// <summary>
        /// 商品总件数
        /// </summary>
        public decimal TotalPieces => Products.Sum(p => p.TotalPieces);

        /// <summary>
        /// 订单完成时间
        /// </summary>
        public DateTime? CompletedTime { get; set; }

        /// <summary>
        /// 结算冻结天数
        /// </summary>
        public int? SettlementWaitingDays { get; set; }

        /// <summary>
        /// 结算冻结时间已过
        /// </summary>
        public bool IsSettlementWaitTimeOver =>
            CompletedTime.HasValue && SettlementWaitingDays.HasValue
            && (DateTime.Today > CompletedTime.Value + TimeSpan.FromDays(SettlementWaitingDays.Value));

        /// <summary>
        /// 是否允许确认收货
        /// 待收货状态，无待补尾款 
        /// </summary>
        public bool IsAllowConfirmReceiving => OrderState == OrderStatus.Delivered && !IsNeedPayFinal;

        /// <summary>
        /// 是否需要支付尾款，
        /// 线下付款或线上尾款可补款时 && 有未补金额
        /// </summary>
        public bool IsNeedPayFinal =>
                OrderState == OrderStatus.Delivered
                && (PayMethod == PayMethod.Offline || IsOnlinePayOpen)
                && AmountDue > decimal.Zero;

        /// <summary>
        /// 支付详细描述
        /// </summary>
        public string PaidAmountDesc => $"线上支付：{OnlinePayment}，线下支付{OfflinePayment}";

        /// <summary> 
        /// 物流功能是否可以访问;
        /// 配送中或者完成的订单 && 是OMS订单
        /// </summary>
        public bool IsCheckLogisticsEnabled => (OrderState == OrderStatus.Delivered || OrderState == OrderStatus.Completed) && IsOms.GetValueOrDefault();

        /// <summary>
        /// 分销商Id
        /// </summary>
        public long DistributorId { get; set; }


        /// <summary>
        /// 订单来源
        /// </summary>
        public string? OrderSource { get; set; }
        /// <summary>
        /// 订单状态文本
        /// </summary>
        public string OrderStateDesc
        {
            // The text is worked out again on every read, but the view only learns of a new value
            // when Run raises OrderStateDesc; the OrderState hook does not raise it.
            get
            {
                // Each listed status maps to a fixed message, and any other value, including the
                // field's initial (OrderStatus)(-1), gives an empty string.
                string state = OrderState switch
                {
                    OrderStatus.Processing => "您的订单正在打包中，稍后立刻配送",
                    OrderStatus.Delivered => "配送员正在加鞭配送中，请稍后",
                    OrderStatus.Completed => "商品已签收，期待您再次选购",
                    OrderStatus.Canceled => "商品已取消",
					_ => ""
				};
                // The result is never null, so bindings can show it directly.
                return state;
            }
        }
        /// <summary>
        /// 支付状态名称 
        /// </summary>
        [ObservableProperty()]
        private string _paymentStateName = "--";
		/// <summary>
		/// 剩余支付时间
		/// </summary>
		[ObservableProperty()]
        private TimeSpan? _remainPaymentTime;

        /// <summary>
        /// 支付有效期（准备支付状态）
        /// </summary>
        [ObservableProperty()]
        private TimeSpan? _paymentValidPeriod;

        /// <summary>
        /// 当前状态
        /// </summary>
        [ObservableProperty()]
        private OrderStatus _orderState = (OrderStatus)(-1);
        /// <summary>
        /// 商品总金额
        /// </summary>
        [ObservableProperty()]
        private decimal _totalAmount;
        /// <summary>
        /// 商品优惠
        /// </summary>
        [ObservableProperty()]
        private decimal _productDiscount;

        /// <summary>
        /// 运费
        /// </summary>
        [ObservableProperty()]
        private decimal _shippingCost;
        /// <summary>
        /// 优惠券
        /// </summary>
        [ObservableProperty()]
        private decimal _coupon;
        /// <summary>
        /// 首付款
        /// </summary>
        [ObservableProperty()]
        private decimal _initialPayment;
        /// <summary>
        /// 尾款
        /// </summary>
        [ObservableProperty()]
        private decimal _finalPayment;
        /// <summary>
        /// 未支付金额
        /// </summary>
        [ObservableProperty()]
        private decimal _amountDue;
        /// <summary>
        /// 已支付金额
        /// </summary>
        [ObservableProperty()]
        private decimal _paidAmount;

        /// <summary>
        /// 累计优惠
        /// </summary>
        [ObservableProperty()]
        private decimal _totalDiscount;
        /// <summary>
        /// 订单金额
        /// </summary>
        [ObservableProperty()]
        private decimal _actualTotalAmount;

        /// <summary>
        /// 支付方式
        /// </summary>
        [ObservableProperty()]
        private PayMethod _payMethod;

        /// <summary>
        /// 收货地址
        /// </summary>
        [ObservableProperty()]
        private string _deliveryAddress = null!;

        /// <summary>
        /// 收货人
        /// </summary>
        [ObservableProperty()]
        private string? _contactor;

        /// <summary>
        /// 联系电话
        /// </summary>
        [ObservableProperty()]
        private string? _telePhone;

        /// <summary>
        /// 派送方式
        /// </summary>
        [ObservableProperty()]
        private string? _deliveryTypeName;

        /// <summary>
        /// 发货时间
        /// </summary>
        [ObservableProperty()]
        private DateTime _deliveryTime;

        /// <summary>
        /// 订单编码
        /// </summary>
        [ObservableProperty()]
        private string _orderNumber = null!;

        /// <summary>
        /// 下单日期
        /// </summary>
        [ObservableProperty()]
        private DateTime _orderTime;

        /// <summary>
        /// 来源名称
        /// </summary>
        [ObservableProperty()]
        private string _orderSourceName = null!;

        /// <summary>
        /// 来源系统
        /// </summary>
        [ObservableProperty()]
        private SourceSysTypeEnum _sourceSysType;

        /// <summary>
        /// 商品种数
        /// </summary>
        [ObservableProperty()]
        private int _productKindCount;

        /// <summary>
        /// 支付方式
        /// </summary>
        [ObservableProperty()]
        private string _payMethodName = null!;
        /// <summary>
        /// 赚取积分
        /// </summary>
        [ObservableProperty()]
        private decimal _rewardPoints;

        /// <summary>
        /// 备注
        /// </summary>
        [ObservableProperty()]
        private string _remark = null!;


        /// <summary>
        /// 是否申请售后，showServce
        /// </summary>
        [ObservableProperty()]
        private bool _isAfterSaleApplied;

        /// <summary>
        /// 是否退款，showReturn
        /// </summary>
        [ObservableProperty()]
        private bool _hasRefund;

        /// <summary>
        /// 已线上支付金额
        /// </summary>
        [ObservableProperty()]
        private decimal _onlinePayment;
        /// <summary>
        /// 已线下支付金额
        /// </summary>
        [ObservableProperty()]
        private decimal _offlinePayment;

        /// <summary>
        /// 扫码支付单状态
        /// </summary>
        [ObservableProperty()]
        private SedoBillStatus _sedoBillStatus;

        /// <summary>
        /// 是否为OMS订单
        /// </summary>
        [ObservableProperty()]
        private bool? _isOms;

        /// <summary>
        /// 是否允许线上补款，可显示微信支付宝方式
        /// </summary>
        [ObservableProperty()]
        private bool _isOnlinePayOpen;

		/// <summary>
		/// The generated OrderState setter calls this after it stores a changed value, so each flag
		/// that reads OrderState is re-announced.
		/// </summary>
		partial void OnOrderStateChanged(OrderStatus value)
		{
            // IsAllowConfirmReceiving needs Delivered and reads IsNeedPayFinal, so both can flip
            // when the state moves into or out of Delivered.
            OnPropertyChanged(nameof(IsAllowConfirmReceiving));
            OnPropertyChanged(nameof(IsNeedPayFinal));
            // IsCheckLogisticsEnabled is true only for Delivered or Completed orders whose IsOms
            // is true.
            OnPropertyChanged(nameof(IsCheckLogisticsEnabled));
        }
        /// <summary>
        /// Runs after a changed AmountDue has been stored, so the field already holds value here.
        /// </summary>
        partial void OnAmountDueChanged(decimal value)
        {
            // A negative amount due is clamped to zero, so IsNeedPayFinal's "greater than zero"
            // test also works as "something is owed".
            if (value < decimal.Zero)
            {
                // Setting the property here enters this hook again with zero, which passes the
                // check. For example, -5 ends as 0, and the flags below are raised on both passes.
                AmountDue = decimal.Zero;
            }
            // With Delivered and Offline, AmountDue 20 makes IsNeedPayFinal true and
            // IsAllowConfirmReceiving false. Dropping it to 0 turns both flags the other way.
            OnPropertyChanged(nameof(IsAllowConfirmReceiving));
            OnPropertyChanged(nameof(IsNeedPayFinal));
        }
        /// <summary>
        /// An Offline method alone satisfies the payment part of IsNeedPayFinal. Otherwise
        /// IsOnlinePayOpen must be true.
        /// </summary>
        partial void OnPayMethodChanged(PayMethod value)
        {
            // Both flags read PayMethod through IsNeedPayFinal, so both are re-announced.
            OnPropertyChanged(nameof(IsAllowConfirmReceiving));
            OnPropertyChanged(nameof(IsNeedPayFinal));
        }

        /// <summary>
        /// A null IsOms counts as false through GetValueOrDefault, so logistics stays off until it
        /// is set to true.
        /// </summary>
        partial void OnIsOmsChanged(bool? value)
        {
            OnPropertyChanged(nameof(IsCheckLogisticsEnabled));
        }

        #endregion
        /// <summary>
        /// Returns the same instance so a caller can fill the model and call Run in one expression.
        /// </summary>
        public OrderDetailModel Run()
        {
            // IsSettlementWaitTimeOver compares today's midnight with CompletedTime plus the
            // waiting days. A completion at 10:00 on the 1st with 7 days gives the 8th at 10:00,
            // so the flag becomes true only from the 9th. It stays false while either value is
            // null.
            OnPropertyChanged(nameof(IsSettlementWaitTimeOver));
            // TotalPieces sums each product's TotalPieces on every read. Adding to Products raises
            // nothing for it, so it is refreshed here.
            OnPropertyChanged(nameof(TotalPieces));
            OnPropertyChanged(nameof(OrderStateDesc));

            // An empty Products list skips all marking, so no index of -1 is used.
            if (Products.Count > 0)
            {
                // Only the final product is set to IsLast here; no other item is changed.
                Products[Products.Count - 1].IsLast=true;

				// Every product is visited, and each one's own Units list gets its final entry
				// marked.
				foreach (var op in Products) 
                {
					// The count check keeps a product with no units from indexing at -1.
					if (op.Units.Count > 0)
					{
						op.Units[op.Units.Count - 1].IsLast = true;
					}
				}
			}
            // The model is returned after its notifications have been raised and its last-item
            // marks set.
            return this;
        }
    }
}
