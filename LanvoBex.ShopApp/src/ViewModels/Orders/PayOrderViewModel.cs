/*
 * Drives the payment screen for an order. The user picks Alipay or WeChat, and StartPay runs the
 * matching route; the outcome then sends the user to the success page or the not-complete page.
 * The WeChat route opens a mini program carrying the order data and reads the result from the
 * extra data it returns. The Alipay route first asks the order service for prepay data, then hands
 * its PayRequest to the UMS payment service. Both routes register a one-shot app-resume handler
 * that asks the server for the pay status, and a direct result calls CancelAutoCheck to stop that
 * check.
 */
using System.Threading;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Acr.UserDialogs;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Shared;
using LanvoBex.Mobile.Shared.Services;
using LanvoBex.Mobile.Shared.UMS;
using LanvoBex.Mobile.Shared.Wechat;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views.Orders;
using Newtonsoft.Json;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Common;

namespace LanvoBex.ShopApp.ViewModels.Orders;

[QueryProperty(nameof(PendingPaidAmount), nameof(PendingPaidAmount))]
[QueryProperty(nameof(OrderId), nameof(OrderId))]
[QueryProperty(nameof(PartPayId), nameof(PartPayId))]
[QueryProperty(nameof(OrderNumber), nameof(OrderNumber))]
[QueryProperty(nameof(CurrentState), nameof(CurrentState))]
[QueryProperty(nameof(ExpirePayTime), nameof(ExpirePayTime))]
public partial class PayOrderViewModel : RouterViewModel
{
    /// <summary>
    /// Amount still to pay; it is sent to both payment routes and forwarded to every result page.
    /// </summary>
    [ObservableProperty]
    private decimal _pendingPaidAmount;

    [ObservableProperty]
    private long _orderId;

    /// <summary>
    /// Part-payment identifier, sent with the prepay request, the mini-program data and the status
    /// query.
    /// </summary>
    [ObservableProperty]
    private long _partPayId;

    /// <summary>
    /// Starts as Alipay; the Alipay and WechatPay commands change it, and StartPay reads it to pick
    /// the route.
    /// </summary>
    [ObservableProperty]
    private OnlinePaymentType _paymentType = OnlinePaymentType.Alipay;

    [ObservableProperty]
    private string _orderNumber;
    public OrderStatus CurrentState { get; set; }

    /// <summary>
    /// Payment window left when the page opened; the remaining time passed on is this value minus
    /// the time elapsed since _initedTime.
    /// </summary>
    public TimeSpan ExpirePayTime { get; set; }

    private IOrderService _orderService;
    private IWechatService _wechatService;
    private UMSPayService _umsPayService;
    /// <summary>
    /// Example: ExpirePayTime of 15 minutes with the page open for 4 minutes gives a RemainTime of
    /// 11 minutes; past the window the result goes negative.
    /// </summary>
    private DateTime _initedTime;
    /// <summary>
    /// Last result code received from either payment route.
    /// </summary>
    private string PayResult { get; set; }
    /// <summary>
    /// The running payment pipeline; StartPay disposes it before a new attempt, and
    /// CheckPayStatusAsync disposes it once the server reports a known status.
    /// </summary>
    private IDisposable _currentPayDisposeable = null;
    /// <summary>
    /// Set by CancelAutoCheck; once true, CheckPayStatusAsync returns before querying or
    /// navigating.
    /// </summary>
    private bool _isAutoCheckCanceled;


    public PayOrderViewModel()
    {

        _initedTime = DateTime.Now;
        _wechatService = ServiceLocator.GetService<IWechatService>();
		_umsPayService = ServiceLocator.GetService<UMSPayService>();
		_orderService = ServiceLocator.GetService<IOrderService>();
	}

    [RelayCommand]
    private void Alipay()
    {
        PaymentType = OnlinePaymentType.Alipay;
    }

    [RelayCommand]
    private void WechatPay()
    {
        PaymentType = OnlinePaymentType.Weixin;
    }

    [RelayCommand]
    private void StartPay()
    {
        // Dropping the previous attempt first keeps two pipelines from both delivering a result
        // and navigating twice.
        _currentPayDisposeable?.Dispose();
        _currentPayDisposeable = null;
        if (PaymentType == OnlinePaymentType.Weixin)
        {
            PayWithWx();
            return;
        }
        PayWithAli();
    }

    private void PayWithWx()
    {
        UserDialogs.Instance.ShowLoading("请稍后...");

        // FromAsync cancels its token when the subscription is disposed, so disposing
        // _currentPayDisposeable abandons the mini-program launch.
        _currentPayDisposeable = Observable.FromAsync((cancellationToken) => 
        {
            // Registered before launching, so returning to the app without a reply from the mini
            // program still triggers a server status check.
            SubscribeResumeMessage("wechat");
            // The mini-program path is built from the order id, part-pay id, amount and access
            // token through DefineConstants.GenerateWxPayData.
            var req = new WxLaunchMiniProgramReq
            {
                UserName = "YOUR_MINI_PROGRAM_ID",
                Path = "appMp/pages/main/appPay/index" + DefineConstants.GenerateWxPayData(OrderId, PartPayId, PendingPaidAmount, PreferenceService.AccessToken),
            };
            return _wechatService.LaunchMiniProgramAsync(req, cancellationToken);
        }).ObserveOn(MainScheduler.Instance)
        .UntilToDispose(this)
        .Subscribe((WxMiniProgramResp resp) =>
        {
            // The mini program returns its result as JSON in ExtData; it is parsed into the same
            // UMSPayResp shape the Alipay route uses, so both compare result codes the same way.
            var payresp = JsonConvert.DeserializeObject<UMSPayResp>(resp.ExtData);
            CancelAutoCheck();
            OnWxPayResult(payresp);
            UserDialogs.Instance.HideLoading();
        }, (Exception exception) =>
        {
            ToastUtil.Toast(exception.ConvertToMessage(), ToastDuration.Short);
        }); ;
        UserDialogs.Instance.HideLoading();
    }

    private void PayWithAli()
    {
        UserDialogs.Instance.ShowLoading("请稍后...");

        var payDto = new OrderPrePayDto
        {
            PartPayAmount = PendingPaidAmount,
            PartPayId = PartPayId,
            PaymentType = PaymentType,
            SedoId = OrderId
        };

        // The prepay request runs on the default scheduler, and its result comes back on the main
        // thread.
        _currentPayDisposeable = _orderService.PayObservable(payDto)
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .SelectMany(result =>
            {
                UserDialogs.Instance.HideLoading();
                return Observable.FromAsync((cancellationToken) =>
                {
                    return daq(result.PayRequest, cancellationToken);

                }).Select((resp) => (result, resp));
            })
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(this)
            .Subscribe((response) =>
            {
                var payResultResp = response.Item2;
                var prePayResult = response.result;
                CancelAutoCheck();
                OnAliPayResult(payResultResp, prePayResult);
                UserDialogs.Instance.HideLoading();
            }, (exception) =>
            {
                ToastUtil.Toast(exception.ConvertToMessage(), ToastDuration.Short);
                UserDialogs.Instance.HideLoading();
            });
    }

    private void SendOrderStateChanged()
    {
        // Reports a move to the next status by integer value; a CurrentState whose value is 1 is
        // reported as changing to the status with value 2.
        StrongReferenceMessenger.Default.Send(new OrderStateChangeMessage(CurrentState, (OrderStatus)((int)CurrentState + 1)));
    }

    private void OnWxPayResult(UMSPayResp resp)
    {
        PayResult = resp.ResultCode;
        // "0000" leads to the success page, "1000" to the not-complete page as canceled with the
        // remaining time, and any other code to it as an error.
        if (resp.ResultCode == "0000")
        {
            SendOrderStateChanged();
            GotoAsync<OrderSucceedPage>("../", true, new()
            {
                { "OrderId", OrderId },
                { "OnlinePaymentType", PaymentType },
                { "PayMethod", PayMethod.MiniApp },
                {"PaidAmount", PendingPaidAmount },
            });
            return;
        }
        if (resp.ResultCode == "1000")
        {
            GotoAsync<OrderPayNotCompletePage>("../", true, new()
            {
                { "OrderId", OrderId },
                { "PaymentResultState", PaymentResultState.Canceled },
                { "PayMethod", PayMethod.MiniApp },
                { "RemainTime", ExpirePayTime-(DateTime.Now - _initedTime) },
                {"OrderNumber", OrderNumber },
                { "OrderStatus", CurrentState },
                { "PendingPaidAmount", PendingPaidAmount },
            });
        }
        else
        {
            GotoAsync<OrderPayNotCompletePage>("../", true, new()
            {
                { "OrderId", OrderId },
                { "PaymentResultState", PaymentResultState.Error },
                { "PayMethod", PayMethod.MiniApp },
                {"OrderNumber", OrderNumber },
                { "OrderStatus", CurrentState },
                { "PendingPaidAmount", PendingPaidAmount },
            });
        }
    }

    private void OnAliPayResult(UMSPayResp resp, OrderPrePayResultDto prePayResultDto)
    {
        PayResult = resp.ResultCode;
        // Same code mapping as the WeChat route, but each branch also notifies the order service
        // with the merchant order id from prepay.
        if (resp.ResultCode == "0000")
        {
            SendOrderStateChanged();
            // The callback runs alongside navigation; its result and any error are discarded.
            _orderService.PayCallbackObservable(new OrderPayClientNotifyDto
            {
                TradeNo = prePayResultDto.MerOrderId
            })
                .Subscribe(r =>
                {

                }, exception =>
                {

                });
            GotoAsync<OrderSucceedPage>("../", true, new()
            {
                { "OrderId", OrderId },
                { "OnlinePaymentType", PaymentType },
                { "PayMethod", PayMethod.MiniApp },
                {"PaidAmount", PendingPaidAmount },
            });
            return;
        }
        if (resp.ResultCode == "1000")
        {
            GotoAsync<OrderPayNotCompletePage>("../", true, new()
            {
                { "OrderId", OrderId },
                { "PaymentResultState", PaymentResultState.Canceled },
                { "PayMethod", PayMethod.MiniApp },
                { "RemainTime", ExpirePayTime-(DateTime.Now - _initedTime) },
                {"OrderNumber", OrderNumber },
                { "OrderStatus", CurrentState },
                { "PendingPaidAmount", PendingPaidAmount },
            });
            // On cancellation the service is told to close the payment instead of receiving the
            // pay callback.
            _orderService.PayCloseObservable(new OrderPayClientNotifyDto
            {
                TradeNo = prePayResultDto.MerOrderId
            })
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(MainScheduler.Instance)
                .Subscribe(r =>
                {

                }, exception =>
                {

                });


        }
        else
        {
            _orderService.PayCallbackObservable(new OrderPayClientNotifyDto
            {
                TradeNo = prePayResultDto.MerOrderId
            })
                .SubscribeOn(Scheduler.Default)
                .ObserveOn(MainScheduler.Instance)
                .Subscribe(r =>
                {

                }, exception =>
                {

                });
            GotoAsync<OrderPayNotCompletePage>("../", true, new()
            {
                { "OrderId", OrderId },
                { "PaymentResultState", PaymentResultState.Error },
                { "PayMethod", PayMethod.MiniApp },
                {"OrderNumber", OrderNumber },
                { "OrderStatus", CurrentState },
                { "PendingPaidAmount", PendingPaidAmount },
            });
        }
    }

    private void SubscribeResumeMessage(string payType)
    {
        // One-shot: unregisters on first resume so repeated resumes do not fire repeated checks.
        // Registering again for the same recipient throws, so any earlier registration is
        // dropped first.
        StrongReferenceMessenger.Default.Unregister<AppResumedMessage>(this);
        StrongReferenceMessenger.Default.Register<AppResumedMessage>(this, (recipient, message)=>
        {
            StrongReferenceMessenger.Default.Unregister<AppResumedMessage>(this);
            CheckPayStatusAsync(payType);
        });
    }

    /// <summary>
    /// Removes the resume handler and sets the flag, so a check already under way also stops before
    /// navigating.
    /// </summary>
    private void CancelAutoCheck()
    {
        StrongReferenceMessenger.Default.Unregister<AppResumedMessage>(this);
        _isAutoCheckCanceled = true;
    }
        
    private async Task CheckPayStatusAsync(string payType)
    {
        try
        {
            if (_isAutoCheckCanceled)
                return;
            UserDialogs.Instance.ShowLoading("正在检查支付状态...");
            var payStatus = await _orderService.CheckOrderPayStatusAsync(OrderId, PartPayId);
            // Checked again after the await because a direct result can arrive while the server
            // query is running.
            if (_isAutoCheckCanceled)
                return;
            // Entries shared by every destination; each case adds its own state-specific values.
            var data = new Dictionary<string, object>
                    {
                        { "OrderId", OrderId },
                        { "PayMethod", PayMethod.MiniApp },
                        {"OrderNumber", OrderNumber },
                        { "OrderStatus", CurrentState },
                    };
            // Wait and Paying count as canceled, Fail as an error, Over and Yes as success; any
            // other status keeps the user on this page, and finally still hides the loading
            // dialog.
            switch (payStatus)
            {
                case OrderPayStatus.Wait:
                case OrderPayStatus.Paying:
                    // Disposing the pipeline keeps a late direct result from navigating a second
                    // time.
                    _currentPayDisposeable?.Dispose();
                    data["PaymentResultState"] = PaymentResultState.Canceled;
                    data["RemainTime"] = ExpirePayTime - (DateTime.Now - _initedTime);
                    data["PendingPaidAmount"] = PendingPaidAmount;
                    await GotoAsync<OrderPayNotCompletePage>("../", true, data);
                    break;
                case OrderPayStatus.Fail:
                    _currentPayDisposeable?.Dispose();
                    data["PaymentResultState"] = PaymentResultState.Error;
                    data["PendingPaidAmount"] = PendingPaidAmount;
                    await GotoAsync<OrderPayNotCompletePage>("../", true, data);
                    break;
                case OrderPayStatus.Over:
                case OrderPayStatus.Yes:
                    _currentPayDisposeable?.Dispose();
                    data["OnlinePaymentType"] = PaymentType;
                    data["PaidAmount"] = PendingPaidAmount;
                    await GotoAsync<OrderSucceedPage>("../", true, data);
                    break;
            }
        }
        catch (Exception ex)
        {
            // Errors are tracked rather than shown, and the loading dialog is still dismissed in
            // finally.
            ex.Track();
        }
        finally
        {
            UserDialogs.Instance.HideLoading();
        }
    }

    /// <summary>
    /// Registers the resume handler, then starts the UMS payment; the token comes from FromAsync,
    /// so disposing the pipeline cancels the payment call.
    /// </summary>
    private Task<UMSPayResp> daq(string payRequest, CancellationToken cancellationToken)
    {
        SubscribeResumeMessage("ali");
        return _umsPayService.UMSPayTaskAsync(new UmsPayReq
        {
            PayRequest = payRequest,
            PayChannel = "04"
        }, cancellationToken);
    }
}
