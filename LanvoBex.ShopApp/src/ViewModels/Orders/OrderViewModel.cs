/*
 * Drives a checkout screen, from settling the cart to submitting the order. The cart item list
 * arrives as a navigation query parameter and starts the first settlement. Later changes (the
 * model's recalculation event, a retry, a chosen coupon) settle again using the user's current
 * choices. The settlement call runs off the UI thread, and its result is applied on the main
 * scheduler. IsSettling and a pending flag keep only one request in flight and discard results
 * that have been overtaken. Submitting sends the converted model, refreshes the cart, then
 * navigates to either the payment page or the order success page.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using AutoMapper;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Shared;
using LanvoBex.Mobile.Shared.Services;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Models.Extension;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.Models.Shop.Info;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views.Orders;
using LanvoBex.ShopApp.Views.Shop.DeliveryAddress;

namespace LanvoBex.ShopApp.ViewModels.Orders {
    /// <summary>
    /// 购物车结算viewmodel
    /// </summary>
    public partial class OrderViewModel : RouterViewModel, IQueryAttributable {
        /// <summary>
        /// Query key whose value must be a List&lt;ShoppingCartItemModel&gt; for settlement to
        /// start.
        /// </summary>
        public const string ParamProductList = "param_product_list";
        /// <summary>
        /// 购物车结算提交订单需要
        /// </summary>
        private IOrderService _orderService;

        private IWechatService _wechatService;
        private UMSPayService uMSPayService;
        public OrderModel Model { get; } = new();


        [ObservableProperty]
        private bool _isOrderEnabled;
        [ObservableProperty]
        private bool _isSettling;
        [ObservableProperty]
        private bool _isSettleFailed;


        // 购物车项
        private List<ShoppingCartItemModel> _cartItems;

        private IMapper _mapper;
        /// <summary>
        /// Set when a settlement is requested while one is running. The running request's result or
        /// error is then dropped and a fresh settlement starts from the current model.
        /// </summary>
        private bool _settlementBackpressure;


        public OrderViewModel() {
            _mapper = ServiceLocator.GetService<IMapper>();
            _wechatService = ServiceLocator.GetService<IWechatService>();
            uMSPayService = ServiceLocator.GetService<UMSPayService>();
            Model.RecalculationHandler += ModelOnRecalculationHandler;
        }


        /// <summary>
        /// Every model-driven recalculation is a re-settlement, so the model's pay method, delivery
        /// type and coupons are sent.
        /// </summary>
        private void ModelOnRecalculationHandler(object sender, EventArgs e) {
            SettleProducts(false);
        }

        /// <summary>
        /// 参数设置
        /// </summary>
        /// <param name="query"></param>
        public void ApplyQueryAttributes(IDictionary<string, object> query) {
            // 刷新服务
            _orderService = ServiceLocator.GetService<IOrderService>();
            // 地址参数处理
            if (query.TryGetValue("ResultAddr", out var resultAddr)) {
                // A returned address only updates the model and skips re-settling. If the key
                // holds another type, the query falls through to the product list check.
                if (resultAddr is ShopDeliveryModel deliveryModel) {
                    Model.DeliveryAddress = deliveryModel;
                    return;
                }
            }
            // 购物车商品参数处理            
            if (query.TryGetValue(ParamProductList, out var ps) && ps is List<ShoppingCartItemModel> list) {
                // SettleProducts projects _cartItems, so this assignment must happen before any
                // recalculation or retry.
                _cartItems = list;
                SettleProducts(true);
            }
        }

        /// <summary>
        /// 商品结算初始化
        /// </summary>
        private void SettleProducts(bool isFirstCalculate) {
            // Defers the request instead of starting a second concurrent one.
            if (IsSettling) {
                _settlementBackpressure = true; // 还在结算中,设置一下背压 用于使最新的结算通知生效
                return;
            }
            IsOrderEnabled = false;
            IsSettleFailed = false;
            IsSettling = true;
            var settleProductsParam = new OrderSettlementParam {
                Details = _cartItems.Select(p => p.ProjectedAs<SettleProductDetailParam>()).ToList()
            };
            // The first pass sends only product details. Later passes add the values the first
            // result mapped into the model.
            if (!isFirstCalculate) {
                // 只有重新结算的时候需要传这两个参数
                settleProductsParam.PayType = Model.PayMethod;
                settleProductsParam.IsNeedRecount = true;
                settleProductsParam.DeliveryType = Model.DeliverType.ToBackEndString();
                settleProductsParam.ShopCustomerCouponIds = Model?.SelectedCoupons?.Select(coupon => coupon.Id).ToList();
            }
            // Handlers run on the main scheduler because they change bound properties.
            // UntilToDispose ends the subscription with this view model.
            _orderService.OrderSettlementObservable(settleProductsParam)
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(MainScheduler.Instance)
                .UntilToDispose(this)
                .Subscribe(OnOrderSettlement, OnOrderSettlementError);
        }

        private void OnOrderSettlement(OrderSettlementDto orderSettlementDto) {
            // Drops a stale result. ReleaseBackpressure has already started a newer settlement.
            if (ReleaseBackpressure()) {
                return;
            }
            // The mapper overwrites the model's fields from the DTO in place. Products and coupon
            // lists are then replaced, and Run is called on the model.
            _mapper.Map(orderSettlementDto, Model);
            Model.AddProducts(orderSettlementDto.Details.ConvertToOrderProduct());
            Model.UsableCoupons = orderSettlementDto.CouponCanUseList?.Select(c => c.Map()).ToList();
            Model.UnUsableCoupons = orderSettlementDto.CouponCanNotUseList?.Select(c => c.Map()).ToList();
            Model.Run();
            // IsSettling is cleared before the coupon auto-selection below. So if that selection
            // leads to another settlement, it starts a request rather than being deferred.
            IsSettling = false;
            IsOrderEnabled = true;
            // Auto-selects only when nothing is selected and exactly one coupon is usable. For
            // example, one usable coupon is selected, while two or a null list select nothing.
            if (Model.SelectedCoupons == null) {
                if (Model.UsableCoupons?.Count == 1) {
                    Model.SelectedCoupons = new List<OrderCouponModel> {
                        Model.UsableCoupons[0]
                    };
                }
            }
        }

        /// <summary>
        /// Stale errors are ignored like stale results. Otherwise the failure flag enables the
        /// Recalculate retry, and IsOrderEnabled stays false from SettleProducts.
        /// </summary>
        private void OnOrderSettlementError(Exception e) {
            if (ReleaseBackpressure()) {
                return;
            }
            ToastUtil.Toast(e.ConvertToMessage());
            IsSettleFailed = true;
            IsSettling = false;
        }

        /// <summary>
        /// Returns true when a newer settlement was requested. IsSettling is cleared before calling
        /// SettleProducts so that call is not deferred again.
        /// </summary>
        private bool ReleaseBackpressure() {
            // 背压检查
            if (_settlementBackpressure) {
                IsSettling = false;
                _settlementBackpressure = false;
                SettleProducts(false); // 使用最新的模型重新计算

                return true;
            }

            return false;
        }


        #region 按钮点击查看优惠计算明细

        [RelayCommand]
        private void Recalculate() {
            // The retry command acts only after a failed settlement. While settling, or after
            // success, it does nothing.
            if (!IsSettleFailed) {
                return;
            }
            // 重新结算
            SettleProducts(false);
        }
        
        #endregion


        /// <summary>
        /// 提交订单
        /// </summary>
        [RelayCommand]
        private async void SubmitOrder() {
            // The loading dialog is hidden in both the success and error callbacks.
            UserDialogs.Instance.ShowLoading("正在下单...");
            _orderService.SubmitOrderObservable(Model.ConvertToSubmitOrder())
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(MainScheduler.Instance)
                .Subscribe(OnSubmitOrder, OnSubmitOrderError);
        }

        /// <summary>地址选择</summary>
        [RelayCommand]
        private void PickDeliveryAddress() {
            // Passes the current address id, or 0 when none is set. The picked address comes back
            // through the "ResultAddr" query key.
            GotoAsync<DeliveryManagePage>(args: new Dictionary<string, object> {
                ["ParamIsPickAddress"] = true,
                ["PickedId"] = Model.DeliveryAddress?.Id ?? 0
            });
        }

        /// <summary>
        /// 选择优惠券
        /// </summary>
        /// <returns></returns>
        [RelayCommand]
        private Task UseCoupon() {
            var coupons = Model.UsableCoupons;
            var selectedIds = Model.SelectedCoupons?.Select(c => c.Id).ToList();
            // The popup receives the usable coupons and the currently selected ids. Its callback
            // replaces the whole selection.
            return NavigationHelper.PushPopupAsync(new SelectCouponPopup(coupons, selectedIds, result => {
                Model.SelectedCoupons = result;
            }));
        }

        // 下单失败
        private void OnSubmitOrderError(Exception exception) {
            exception.Track();
            UserDialogs.Instance.HideLoading();
            LanvoBex.ShopApp.Utils.ToastUtil.Toast(exception.ConvertToMessage());
        }
        // 下单成功
        private void OnSubmitOrder(SubmitOrderResultDto result) {
            // Once the order exists, the cart contents and the cart count are both refreshed.
            CartCommonViewModel.Default.RefreshCommand.Execute(null); // 下单成功后通知购物车刷新
            StrongReferenceMessenger.Default.Send(new ShoppingCartUpdatedMessage("order")); // 刷新购物车数量

            // An online order with ActualPayment of 0 takes the else branch. It reaches the
            // success page with CashOnDelivery passed as the pay method.
            UserDialogs.Instance.HideLoading();

            // 计算实付金额>0 然后选择的支付方式是线上支付 则需要进行微信支付流程
            if (Model.PayMethod == PayMethod.Online && Model.ActualPayment > 0) {
                PayToOnline(result);
            }
            //货到付款成功
            else
            {
                CODOrderSucceed(result);
            }
        }

        private async void PayToOnline(SubmitOrderResultDto result) {
            try {
                StrongReferenceMessenger.Default.Send(new ShoppingCartUpdatedMessage("order"));
                // ExpireTime is read as hours. For example, 2 becomes a two-hour TimeSpan.
                await GotoAsync<PayOrderPage>("../", true, new Dictionary<string, object> {
                    ["PendingPaidAmount"] = Model.ActualPayment,
                    ["OrderId"] = result.SedoId,
                    ["PartPayId"] = result.PartPayId,
                    ["OrderNumber"] = result.SedoBillNo,
                    ["ExpirePayTime"] = TimeSpan.FromHours(result.ExpireTime)
                });
            }
            catch (Exception e) {
                e.Track();
                // The exception is recorded through Track and then rethrown unchanged.
                throw;
            }
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
            // Detaches from the model's recalculation event so the model no longer calls into this
            // view model.
            this.Model.RecalculationHandler -= ModelOnRecalculationHandler;
        }

        private async void CODOrderSucceed(SubmitOrderResultDto result)
        {
            try
            {
                // The success page receives the order id and CashOnDelivery as the pay method.
                await GotoAsync<OrderSucceedPage>("../", true, new Dictionary<string, object> {
                    ["OrderId"] = result.SedoId,
                    ["PayMethod"] = PayMethod.CashOnDelivery
                });
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
