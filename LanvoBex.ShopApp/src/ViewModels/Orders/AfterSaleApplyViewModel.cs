/*
 * Drives the after-sale application screen for one order. Assigning OrderId, as the navigation
 * query does, loads the order detail into the model and hooks every detail line's return-quantity
 * change, so the return-and-refund amount is fetched again from the order service. The refund-only
 * amount is fetched once per detail load, and either amount can be fetched again by command only
 * after its calculation has failed. Submission checks the model, asks for confirmation, builds the
 * request from the current model and opens the after-sale detail page on success. Service calls
 * are subscribed on the default scheduler and their results handled on the main scheduler.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AutoMapper;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Shared;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Data.Orders;
using LanvoBex.ShopApp.Data.Request.Orders;
using LanvoBex.ShopApp.Models.Extension;
using LanvoBex.ShopApp.Models.Orders;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.Views;
using LanvoBex.ShopApp.Views.Orders;
using Acr.UserDialogs;

namespace LanvoBex.ShopApp.ViewModels.Orders;
[QueryProperty("OrderId", nameof(OrderId))]
[QueryProperty("DistributorId", nameof(DistributorId))]
public partial class AfterSaleApplyViewModel : RouterViewModel
{
    public AfterSaleApplyModel Model { get; } = new AfterSaleApplyModel();

    private IOrderService _orderService;

    private IMapper _mapper = ServiceLocator.GetService<IMapper>();
    private IDisposable _calReturnRefundDisposable;
    private long _orderId;
    public AfterSaleApplyViewModel()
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
            // Every assignment starts a new detail query at once, using the value just stored.
            QueryDetail();
        }
    }

    public long DistributorId { get; set; }

    private void QueryDetail()
    {
        _orderService.GetOrderDetailObservable(OrderId).SubscribeOn(Scheduler.Default).ObserveOn(Mobile.Framework.Helper.MainScheduler.Instance)
            .UntilToDispose(this).Subscribe(OnDetail, OnDetailError);
    }

    private void OnDetail(OrderDetailDto detailDto)
    {
        Model.Apply(detailDto);
        // Hooking each detail line means the add and reduce commands below end up re-running the
        // return-refund query through DetailUnit_ReturnQuantityChanged.
        foreach (var specModel in Model.Specs)
        {
            foreach (var detailUnit in specModel.Details)
            {
                detailUnit.ReturnQuantityChanged += DetailUnit_ReturnQuantityChanged;
            }
        }
        // The refund-only amount is always requested, but the return-refund amount is requested
        // only when the model enables that type.
        CalculateOnlyRefundAmount();
        if (Model.IsReturnRefundEnabled)
            CalculateReturnRefundAmount();
    }

    private void DetailUnit_ReturnQuantityChanged(object? sender, SpecDetailModel e)
    {
        CalculateReturnRefundAmount();
    }

    private void OnDetailError(Exception exception)
    {
        ToastUtil.Toast(exception.ConvertToMessage());
    }

    private void CalculateOnlyRefundAmount()
    {
        Model.OnlyRefundCalculating();
        this._orderService.QueryRefundAmountObservable(new QueryRefundAmountDto
        {
            Id = this.OrderId,
            AfterSalesType = AfterSaleType.OnlyRefund,
        }).SubscribeOn(Scheduler.Default).ObserveOn(MainScheduler.Instance).UntilToDispose(this).Subscribe(
            (amount) =>
            {
                // The maximum refundable amount and the online-paid amount are stored separately
                // from OnlyRefundAmount, which is the amount the user enters and later submits.
                Model.OnlyRefundMaxAmount = amount.MayRefundAmount;
                Model.OnlineRefundAmount = amount.OnlinePayedAmount;
                Model.OnlyRefundCalculateComplete();
            },
            (exception) =>
            {
                ToastUtil.Toast(exception.ConvertToMessage());
                Model.OnlyRefundCalculateError();
            });
    }
    private void CalculateReturnRefundAmount()
    {
        Model.ReturnRefundCalculating();
        // Disposing the previous subscription first stops a slower reply for older quantities from
        // overwriting the amount for the current ones. This also covers the early return below.
        _calReturnRefundDisposable?.Dispose();
        // Only lines with a positive return quantity are sent. For example, with one spec holding
        // lines of 0 and 2, a single detail with ReturnQty 2 is sent. With no such lines, the
        // amount is set to 0 locally and no request is made.
        var hasReturnQuantitySpecs = Model.Specs.Where(spec => spec.Details.Any(detail => detail.ReturnQuantity > 0)).ToList();
        if (!hasReturnQuantitySpecs.Any())
        {
            Model.ReturnRefundAmount = 0;
            Model.ReturnRefundCalculateComplete();
            return;
        }
        _calReturnRefundDisposable = this._orderService.QueryRefundAmountObservable(new QueryRefundAmountDto
        {
            Id = this.OrderId,
            AfterSalesType = AfterSaleType.ReturnRefund,
            Details = hasReturnQuantitySpecs.SelectMany(spec =>
                     spec.Details.Where(detail => detail.ReturnQuantity > 0).Select(detail => new SubmitAfterSaleSpecDto()
                     {
                         SedoDetailId = detail.DetailId,
                         ReturnQty = detail.ReturnQuantity,
                     })).ToList()

        }).SubscribeOn(Scheduler.Default).ObserveOn(MainScheduler.Instance).UntilToDispose(this).Subscribe(
                    (amount) =>
                    {
                        Model.ReturnRefundAmount = amount.MayRefundAmount;
                        Model.ReturnRefundCalculateComplete();
                    },
                    (exception) =>
                    {
                        ToastUtil.Toast(exception.ConvertToMessage());
                        Model.ReturnRefundCalculateAmountError();
                    });
    }



    [RelayCommand]
    private void AddReturnQuantity(SpecDetailModel specModel)
    {
        specModel.AddReturnQuantity();
    }


    [RelayCommand]
    private void ReduceReturnQuantity(SpecDetailModel specModel)
    {
        specModel.ReduceReturnQuantity();
    }
    [RelayCommand]
    private void ReCalculateRefund()
    {
        // A retry runs only from the Error state, so taps while a calculation is running or after
        // it succeeded do nothing.
        if (this.Model.OnlyRefundCalculateState != RefundCalculateState.Error)
            return;
        CalculateOnlyRefundAmount();
    }
    [RelayCommand]
    private void ReCalculateReturnRefund()
    {
        if (this.Model.ReturnRefundCalculateState != RefundCalculateState.Error)
            return;
        CalculateReturnRefundAmount();
    }
    [RelayCommand]
    private void SwitchType(AfterSaleType afterSaleType)
    {
        this.Model.AfterSaleType = afterSaleType;
    }

    private SubmitAfterSaleDto GenerateSubmitDto()
    {
        var dto = new SubmitAfterSaleDto()
        {
            DistributorId = this.DistributorId,
            AfterSalesRemark = Model.Remark,
            AfterSalesType = Model.AfterSaleType,
            Id = OrderId
        };
        // Refund-only submits the amount the user entered. Return-refund submits the
        // server-calculated amount along with the same positive-quantity line list that the amount
        // query used.
        if (Model.AfterSaleType == AfterSaleType.OnlyRefund)
        {
            dto.ApplyRefundAmount = Model.OnlyRefundAmount;
        }
        else
        {
            dto.ApplyRefundAmount = Model.ReturnRefundAmount;
            dto.Details = Model.Specs.Where(spec => spec.Details.Any(detail => detail.ReturnQuantity > 0)).SelectMany(spec =>
                 spec.Details.Where(detail => detail.ReturnQuantity > 0).Select(detail => new SubmitAfterSaleSpecDto()
                 {
                     ReturnQty = detail.ReturnQuantity,
                     SedoDetailId = detail.DetailId
                 })).ToList();
        }
        return dto;
    }

    [RelayCommand]
    private async Task SubmitAfterSale()
    {
        // The checks run in a fixed order: a non-null, positive amount for refund-only, then a
        // non-empty remark, then at least one positive return quantity for return-refund. Each
        // failure shows a toast and returns before the confirmation dialog.
        if (Model.AfterSaleType == AfterSaleType.OnlyRefund
            && (Model.OnlyRefundAmount == null || Model.OnlyRefundAmount <= 0))
        {
            ToastUtil.Toast("请输入正确退款金额");
            return;
        }
        if (string.IsNullOrEmpty(Model.Remark))
        {
            ToastUtil.Toast("请输入售后说明");
            return;
        }
        if (Model.AfterSaleType == AfterSaleType.ReturnRefund)
        {
            if (!Model.Specs.Any(spec => spec.Details.Any(detail => detail.ReturnQuantity > 0)))
            {
                ToastUtil.Toast("请检查退货数量，不能全都为0");
                return;
            }
        }


        if (!await UserDialogs.Instance.ConfirmAsync("是否确认提交售后申请？", "", "确认", "取消"))
            return;
        // The loading indicator is hidden in both the success and the error callback, so it cannot
        // stay on screen after either outcome.
        UserDialogs.Instance.ShowLoading("正在提交...");
        this._orderService.SubmitAfterSaleObservable(this.GenerateSubmitDto()).SubscribeOn(Scheduler.Default).ObserveOn(MainScheduler.Instance).UntilToDispose(this).Subscribe(
            (id) =>
            {
                UserDialogs.Instance.HideLoading();
                ToastUtil.Toast("提交成功");

                // The order id is passed as the OrderId query value, which the detail view model's
                // setter uses to load the after-sale record.
                GotoAsync<AfterSaleDetailPage>("../", true, new Dictionary<string, object>()
                {
                    ["OrderId"] = OrderId
                });
            },
            (exception) =>
            {
                UserDialogs.Instance.HideLoading();
                ToastUtil.Toast(exception.ConvertToMessage());
            });
    }
}
