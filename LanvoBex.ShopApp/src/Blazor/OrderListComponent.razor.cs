/*
 * Shows a paged order list with pull-to-refresh and infinite scrolling, whose filters arrive by
 * messenger. A search or state-change message cancels the load in flight and calls ReloadAsync,
 * which clears the list and fetches page one. Later pages are fetched by ScrollLoadAsync when the
 * InfiniteScroll anchor comes into view. Both paths go through LoadAsync, which runs the request
 * on a pool thread and holds a one-slot semaphore so pages load one at a time. LoadAsync updates
 * Items, PageNumber, HasMore and State, and State picks the footer drawn under the list. Button
 * clicks become OrderOperateRequestMessage sends and are not handled here.
 */
namespace LanvoBex.ShopApp.Blazor
{
    using AutoMapper;
    using Common;
    using Data.Enums.Orders;
    using Data.Orders;
    using Data.Request.Orders;
    using LanvoBex.ShopApp.Blazor.Shared;
    using LanvoBex.ShopApp.Messages;
    using LanvoBex.ShopApp.Models.Orders;
    using LanvoBex.ShopApp.Views.Orders;
    using CommunityToolkit.Mvvm.Messaging;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.JSInterop;
    using Mobile.Core;
    using Mobile.Framework;
    using Mobile.Framework.Helper;
    using Services;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components.Rendering;

    public class OrderListComponent : ComponentBase, IDisposable
    {
        private bool _disposedValue;
        /// <summary>
        /// One slot, so page loads run one at a time. ScrollLoadAsync reads CurrentCount to skip a
        /// scroll hit while a load holds the slot.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);
        /// <summary>
        /// Shared cancellation object for loads, built with a 3000 ms span. Each search, state
        /// change or refresh calls Cancel, and Reset then hands out a fresh Token for the next
        /// load.
        /// </summary>
        private readonly CancellationObject _cancellation = new CancellationObject(TimeSpan.FromMilliseconds(3000));

        /// <summary>
        /// Action names that Operate puts in OrderOperateRequestMessage.Action, one for each
        /// operation button drawn in BuildRenderTree.
        /// </summary>
        private const string ACTION_BUY_AGAIN = "BuyAgain";
        private const string ACTION_PAY_NOW = "PayNow";
        private const string ACTION_PAY_REMAIN = "PayRemainFunds";
        private const string ACTION_VIEW_DELIVERY = "CheckLogistics";
        private const string ACTION_CONFIRM_RECEIPT = "ConfirmReceipt";

        protected override async Task OnInitializedAsync()
        {
            // Both handlers are registered before the initialized message is sent. The messenger
            // delivers synchronously, so a search request sent in reply to that message already
            // finds its handler.
            StrongReferenceMessenger.Default.SafeRegister<OrderSearchRequestMessage>(this, HandleOrderSearchRequestMessage);
            StrongReferenceMessenger.Default.SafeRegister<OrderStateChangeMessage>(this, HandleOrderStateChangeMessage);

            StrongReferenceMessenger.Default.Send(new BlazorPageInitializedMessage<OrderListComponent>(this));

            await base.OnInitializedAsync();
        }

        /// <summary>
        /// Stays false until the first search message arrives, so ScrollLoadAsync loads nothing
        /// before any filters are set.
        /// </summary>
        private bool Initialized { get; set; }

        /// <summary>
        /// Declared async void to fit the messenger's handler delegate. It copies the filters from
        /// the message, cancels any load in flight, then reloads from page one.
        /// </summary>
        private async void HandleOrderSearchRequestMessage(object recipient, OrderSearchRequestMessage message)
        {
            Initialized = true;
            Keyword = message.Keyword;
            Sort = message.Sort;
            Status = message.Status;
            SourceSystemType = message.SourceSystemType;
            _cancellation.Cancel();
            await ReloadAsync();
        }

        /// <summary>
        /// Any order state change throws away the loaded pages and reloads with the same filters,
        /// so changed orders are fetched again.
        /// </summary>
        private async void HandleOrderStateChangeMessage(object recipient, OrderStateChangeMessage message)
        {
            _cancellation.Cancel();
            await ReloadAsync();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Runs before the disposed check, so every call unregisters from the messenger,
            // including the call made by the finalizer.
            StrongReferenceMessenger.Default.UnregisterAll(this);
            if (_disposedValue)
            {
                return;
            }
            // The cancellation object is cancelled and disposed only on explicit disposal, never
            // from the finalizer.
            if (disposing)
            {
                _cancellation.Cancel();
                _cancellation.Dispose();
            }

            _disposedValue = true;
        }

        ~OrderListComponent()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private IMapper Mapper { get; set; }

        [Inject]
        private IOrderService OrderService { get; set; }

        /// <summary>
        /// Footer selector read by BuildRenderTree: loading, more, finished, empty or error. The
        /// value more draws no footer.
        /// </summary>
        private string State { get; set; } = "empty";

        private ObservableRangeCollection<OrderListItemModel> Items { get; } = new ObservableRangeCollection<OrderListItemModel>();

        private SortType Sort { get; set; } = SortType.Ascending;

        private bool HasMore { get; set; } = true;

        /// <summary>
        /// Last page that loaded successfully. A value of 0 means nothing is loaded yet, and
        /// LoadAsync requests PageNumber + 1.
        /// </summary>
        private int PageNumber { get; set; }

        private string Keyword { get; set; }

        private OrderStatus Status { get; set; }

        /// <summary>
        /// Values 1 and 2 select fixed source-system code lists in LoadAsync. Any other value sends
        /// no source filter.
        /// </summary>
        private int SourceSystemType { get; set; }

        /// <summary>
        /// Pull-to-refresh path. It cancels the current load and reloads from page one with the
        /// current filters.
        /// </summary>
        private async Task RefreshAsync()
        {
            _cancellation.Cancel();
            await ReloadAsync();
        }

        private async Task ReloadAsync()
        {
            // Resets the list and paging state and renders the loading footer before any request
            // starts, so the old orders disappear at once.
            Items.Clear();
            PageNumber = 0;
            State = "loading";
            HasMore = true;
            await InvokeAsync(StateHasChanged);
            _cancellation.Reset();
            // Passes the token, so the next search or refresh cancels this first-page load too.
            await LoadAsync(true, _cancellation.Token);
        }

        protected virtual async Task ScrollLoadAsync(bool state)
        {
            // Ignores scroll hits before the first search, after the last page, and before page
            // one has finished, because ReloadAsync owns the first page.
            if (!Initialized || !HasMore || PageNumber == 0)
            {
                return;
            }
            // A load already holds the semaphore, so this scroll hit is dropped rather than
            // queued.
            if (_semaphoreSlim.CurrentCount == 0)
            {
                return;
            }

            // Reset hands this page a fresh token, and a later search or refresh can still cancel
            // it.
            _cancellation.Reset();
            await LoadAsync(true, _cancellation.Token);
        }

        private async Task LoadAsync(bool needWait = true, CancellationToken cancellationToken = default)
        {
            if (!HasMore)
            {
                return;
            }

            // The request runs on a pool thread, and list changes are sent back to the renderer
            // through InvokeAsync.
            var task = Task.Run(async () =>
            {
                var entered = false;
                try
                {
                    // Waits on the shared object's current token rather than the parameter, so a
                    // Cancel from elsewhere also abandons a queued wait. The entered flag records
                    // whether the slot was taken, so finally releases only what was acquired.
                    await _semaphoreSlim.WaitAsync(_cancellation.Token);
                    entered = true;
                    State = "loading";

                    // A half-second pause before the request, during which a newer search or
                    // refresh can still cancel this load.
                    if (needWait)
                    {
                        await Task.Delay(500, cancellationToken);
                    }
                    cancellationToken.ThrowIfCancellationRequested();

                    // Pages are 1-based. After ReloadAsync, PageNumber is 0, so the first request
                    // asks for page 1.
                    var pageNumber = PageNumber + 1;

                    OrderSearchParam orderSearchParam = new OrderSearchParam()
                    {
                        BillNoOrName = Keyword,
                        PageNum = pageNumber,
                        PageSize = 10,
                        Sort = Sort.GetAbbreviation(),
                        ShopOrderStatus = (int)Status
                    };

                    // Maps the numeric filter to a list of source-system codes. Any value other
                    // than 1 or 2 leaves SourceSysTypes unset.
                    switch (SourceSystemType)
                    {
                        case 1:
                            orderSearchParam.SourceSysTypes = new List<int>() { 131072 };
                            break;
                        case 2:
                            orderSearchParam.SourceSysTypes = new List<int>() { 1, 32, 128 };
                            break;
                    }

                    List<OrderListItemDto> dtos = await OrderService.OrderSearchAsync(orderSearchParam, cancellationToken);
                    cancellationToken.ThrowIfCancellationRequested();

                    // On the first page the list is cleared again on the renderer, so only this
                    // response's rows are shown.
                    if (PageNumber == 0)
                    {
                        await InvokeAsync(() => Items.Clear());
                    }

                    // Classifies by the total count against the page size of 10. For example,
                    // pages of 10, 10 and 3 give 23, and 23 % 10 = 3, so the state is finished. A
                    // total of 20 gives more; if the next page then comes back empty, the else
                    // branch below sets finished.
                    if (dtos?.Count > 0)
                    {
                        var models = Mapper.Map<List<OrderListItemModel>>(dtos);
                        await InvokeAsync(() => Items.AddRange(models, System.Collections.Specialized.NotifyCollectionChangedAction.Add));
                        if (Items.Count == 0)
                        {
                            HasMore = false;
                            State = "empty";
                        }
                        else if (Items.Count % 10 > 0)
                        {
                            HasMore = false;
                            State = "finished";
                        }
                        else
                        {
                            HasMore = true;
                            State = "more";
                        }
                    }
                    else if (Items.Count == 0)
                    {
                        HasMore = false;
                        State = "empty";
                    }
                    else
                    {
                        HasMore = false;
                        State = "finished";
                    }

                    // Advanced only after a successful response. A cancelled or failed attempt
                    // leaves it unchanged, so the next load asks for the same page.
                    PageNumber = pageNumber;
                }
                catch (TaskCanceledException)
                {
                    /*do nothing*/
                }
                catch (OperationCanceledException)
                {
                    /*do nothing*/
                }
                catch (Exception e)
                {
                    // Any other failure shows the error footer and is passed to Track. HasMore and
                    // PageNumber keep their values.
                    State = "error";
                    e.Track();
                }
                finally
                {
                    // WaitAsync can throw on cancellation before the slot is taken. Releasing only
                    // when entered keeps the count from going above one.
                    if (entered)
                    {
                        _semaphoreSlim.Release();
                    }
                }
            }, cancellationToken);

            // Waits for the background work through the renderer, then rerenders so the new rows
            // and State footer appear.
            await InvokeAsync(() => task);
            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Opens the order detail page and passes the order id under the detail view model's
        /// ParamOrderId key.
        /// </summary>
        private static async Task GotoDetailAsync(long id)
        {
            await RouterHelper.GotoAsync<OrderDetailPage>(null!, true, new()
            {
                { LanvoBex.ShopApp.ViewModels.Orders.OrdersDetailViewModel.ParamOrderId, id }
            });
        }

        /// <summary>
        /// Sends the order id, the action name and the model itself to any recipient registered for
        /// OrderOperateRequestMessage.
        /// </summary>
        private static void Operate(OrderListItemModel model, string action)
        {
            OrderOperateRequestMessage message = new()
            {
                Id = model.Id,
                Action = action,
                Target = model
            };
            StrongReferenceMessenger.Default.Send(message);
        }

        /// <summary>
        /// Maps an order status to the tag colour of its row. Statuses not listed get light grey.
        /// </summary>
        private static string GetTagColor(OrderStatus status)
        {
            switch (status)
            {
                case OrderStatus.PendingReceipt:
                    return "#0082ff";
                case OrderStatus.PendingShipment:
                    return "#ff8900";
                case OrderStatus.Completed:
                    return "#10bb12";
                case OrderStatus.PendingPayment:
                    return "#ff5353";
                case OrderStatus.Closed:
                    return "#666666";
                default:
                    return "#cccccc";
            }
        }

        /// <summary>
        /// PullRefresh wraps InfiniteScroll, which wraps the list. The sequence numbers are fixed
        /// constants, so the renderer can match elements across renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PullRefresh>(0);
            builder.AddAttribute(1, "OnRefreshRequest", EventCallback.Factory.Create<bool>(this, _ => RefreshAsync()));
            builder.AddAttribute(2, "ChildContent", new RenderFragment(scrollBuilder =>
            {
                scrollBuilder.OpenComponent<InfiniteScroll>(3);
                // Must match the id of the anchor appended after the list. When the anchor is
                // reached, ScrollLoadAsync runs.
                scrollBuilder.AddAttribute(4, "ObserverTargetId", "observerTarget");
                scrollBuilder.AddAttribute(5, "ObservableTargetReached", EventCallback.Factory.Create<bool>(this, ScrollLoadAsync));
                scrollBuilder.AddAttribute(6, "ChildContent", new RenderFragment(listBuilder =>
                {
                    listBuilder.OpenElement(7, "div");
                    listBuilder.AddAttribute(8, "class", "list-group w-auto product-list");
                    foreach (var item in Items)
                    {
                        listBuilder.OpenComponent<OrderItem>(9);
                        listBuilder.AddAttribute(10, "Model", item);
                        listBuilder.AddAttribute(11, "TagColor", GetTagColor(item.ShopOrderStatus));
                        // Each lambda captures its own loop item, so clicking a header opens that
                        // row's order.
                        listBuilder.AddAttribute(12, "HeaderClicked", EventCallback.Factory.Create<MouseEventArgs>(this, () => GotoDetailAsync(item.Id)));
                        listBuilder.AddAttribute(13, "Payment", new RenderFragment(paymentBuilder =>
                        {
                            paymentBuilder.AddMarkupContent(14, "<span style=\"font-size:16px; color:#666666\">实付</span>");
                            paymentBuilder.OpenElement(15, "span");
                            paymentBuilder.AddAttribute(16, "style", "font-size:18px; color:#000000;font-weight: 650;");
                            // The 0.#### format keeps up to four decimals and drops trailing
                            // zeros, so 12.50 renders as ¥12.5.
                            paymentBuilder.AddContent(17, $"¥{item.TotalAmount:0.####}");
                            paymentBuilder.CloseElement();
                        }));
                        listBuilder.AddAttribute(18, "Operators", new RenderFragment(operatorBuilder =>
                        {
                            operatorBuilder.OpenElement(19, "div");
                            operatorBuilder.AddAttribute(20, "class", "order-item-operate");
                            // Buy again, pay now, pay remaining funds and confirm receipt need
                            // both the model flag and source type 131072. View delivery needs only
                            // its flag.
                            if (item.IsShowOneMoreOrder && (int)item.SourceSysType == 131072)
                            {
                                operatorBuilder.OpenElement(21, "button");
                                operatorBuilder.AddAttribute(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Operate(item, ACTION_BUY_AGAIN)));
                                operatorBuilder.AddMarkupContent(23, "再来一单");
                                operatorBuilder.CloseElement();
                            }
                            if (item.IsShowPayNow && (int)item.SourceSysType == 131072)
                            {
                                operatorBuilder.OpenElement(24, "button");
                                operatorBuilder.AddAttribute(25, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Operate(item, ACTION_PAY_NOW)));
                                operatorBuilder.AddMarkupContent(26, "立即支付");
                                operatorBuilder.CloseElement();
                            }
                            if (item.IsShowLookWL)
                            {
                                operatorBuilder.OpenElement(27, "button");
                                operatorBuilder.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Operate(item, ACTION_VIEW_DELIVERY)));
                                operatorBuilder.AddMarkupContent(29, "查看物流");
                                operatorBuilder.CloseElement();
                            }
                            if (item.IsShowPayWK == true && (int)item.SourceSysType == 131072)
                            {
                                operatorBuilder.OpenElement(30, "button");
                                operatorBuilder.AddAttribute(31, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Operate(item, ACTION_PAY_REMAIN)));
                                operatorBuilder.AddMarkupContent(32, "支付尾款");
                                operatorBuilder.CloseElement();
                            }
                            if (item.IsShowConfirmGoods == true && (int)item.SourceSysType == 131072)
                            {
                                operatorBuilder.OpenElement(33, "button");
                                operatorBuilder.AddAttribute(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Operate(item, ACTION_CONFIRM_RECEIPT)));
                                operatorBuilder.AddMarkupContent(35, "确认收货");
                                operatorBuilder.CloseElement();
                            }
                            operatorBuilder.CloseElement();
                        }));
                        listBuilder.CloseComponent();
                    }
                    // Footer below the rows, chosen by State. No branch handles more, so nothing
                    // is drawn while further pages remain.
                    switch (State)
                    {
                        case "empty":
                            listBuilder.AddMarkupContent(36, "<img alt=\"nodata\" class=\"text-center\" src=\"/images/img_order_empty.png\" style=\"width: 260px;align-self: center;margin: 0px auto;margin-top:120px;\">\r\n                    ");
                            listBuilder.AddMarkupContent(37, "<p class=\"text-center text-secondary p-2\" style=\"font-size:12px; color:#ccc\">暂无订单～</p>");
                            break;
                        case "finished":
                            listBuilder.AddMarkupContent(38, "<p class=\"text-center text-secondary p-2\" style=\"font-size:12px\">--- 到底了 ---</p>");
                            break;
                        case "loading":
                            listBuilder.AddMarkupContent(39, "<img alt=\"loading\" class=\"text-center\" src=\"/images/loading.gif\" style=\"width: 50px;align-self: center;margin:20px;\">");
                            break;
                        case "error":
                            listBuilder.AddMarkupContent(40, "<p class=\"text-center text-secondary p-2\" style=\"font-size:12px;\">--- 哦嚯 出错了 ^.^ ---</p>");
                            break;
                    }
                    // Scroll anchor watched by InfiniteScroll. It stays last so that reaching the
                    // list's end triggers the next page.
                    listBuilder.AddMarkupContent(41, "<a id=\"observerTarget\" style=\"height:16px;\"></a>");
                    listBuilder.CloseElement();
                }));
                scrollBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
