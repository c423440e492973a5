/*
 * Renders the after-sale order list inside pull-to-refresh and infinite-scroll wrappers, driven
 * entirely by the view model passed in as a parameter. Initialization subscribes to the view
 * model's collection and property change events and starts the first refresh. Every such event
 * schedules a re-render, and Dispose removes both subscriptions. Scrolling to the end anchor asks
 * for the next page by flipping the view model's load-more status. The footer shows a spinner, an
 * empty view or an end marker depending on that state, and each order card offers reorder,
 * after-sale and refund buttons that run the view model's commands.
 */
namespace LanvoBex.ShopApp.Blazor.Sales
{
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using LanvoBex.ShopApp.Blazor.Shared;
    using LanvoBex.ShopApp.Models.Orders;
    using LanvoBex.ShopApp.ViewModels.Orders;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using PagingStatus = LanvoBex.Mobile.Framework.Control.LoadMoreStatus;

    /// <summary>
    /// 退货/售后 list. The page hands in its AfterSaleListViewModel, which loads and pages the
    /// orders; this component shows them and re-renders when the view model changes.
    /// </summary>
    public class AfterSaleList : ComponentBase, IDisposable
    {
        [Parameter] public AfterSaleListViewModel ViewModel { get; set; } = default!;

        protected override async Task OnInitializedAsync()
        {
            // Subscribes before the first refresh is awaited, so items added while it runs already
            // trigger re-renders.
            ViewModel.ItemsSource.CollectionChanged += HandleItemsChanged;
            ViewModel.PropertyChanged += HandleViewModelPropertyChanged;
            await ViewModel.RefreshAsync();
            await base.OnInitializedAsync();
        }

        /// <summary>
        /// Change events may be raised outside the renderer's synchronization context, so the
        /// re-render is marshalled through InvokeAsync.
        /// </summary>
        private void HandleItemsChanged(object? sender, NotifyCollectionChangedEventArgs e) => InvokeAsync(StateHasChanged);

        private void HandleViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e) => InvokeAsync(StateHasChanged);

        /// <summary>
        /// Asks the view model for the next page, when it has more and is not loading.
        /// </summary>
        private Task ScrollLoadAsync(bool state)
        {
            // All three checks keep a scroll event from starting a second load: no more pages, a
            // pull refresh in progress, or a page already loading all leave the status untouched.
            if (ViewModel.LoadMoreEnable && !ViewModel.IsRefreshing && ViewModel.LoadMoreStatus == PagingStatus.IDLE)
            {
                // Setting LOADING makes the view model load the next page.
                ViewModel.LoadMoreStatus = PagingStatus.LOADING;
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Detaches from the view model so its events no longer reach this component after it
        /// leaves the page.
        /// </summary>
        public void Dispose()
        {
            ViewModel.ItemsSource.CollectionChanged -= HandleItemsChanged;
            ViewModel.PropertyChanged -= HandleViewModelPropertyChanged;
        }

        /// <summary>
        /// Uses three sequence numbers, sequence to sequence + 2, so callers space buttons three
        /// apart: 40, 43, 46.
        /// </summary>
        private static void AddButton(RenderTreeBuilder builder, int sequence, ComponentBase receiver, string text, Action onClick)
        {
            builder.OpenElement(sequence, "button");
            builder.AddAttribute(sequence + 1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(receiver, onClick));
            builder.AddContent(sequence + 2, text);
            builder.CloseElement();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PullRefresh>(0);
            builder.AddAttribute(1, "OnRefreshRequest", EventCallback.Factory.Create<bool>(this, _ => ViewModel.RefreshAsync()));
            builder.AddAttribute(2, "ChildContent", new RenderFragment(scrollBuilder =>
            {
                scrollBuilder.OpenComponent<InfiniteScroll>(3);
                scrollBuilder.AddAttribute(4, "ObserverTargetId", "observerTarget");
                scrollBuilder.AddAttribute(5, "ObservableTargetReached", EventCallback.Factory.Create<bool>(this, ScrollLoadAsync));
                scrollBuilder.AddAttribute(6, "ChildContent", new RenderFragment(listBuilder =>
                {
                    listBuilder.OpenElement(7, "div");
                    listBuilder.AddAttribute(8, "class", "list-group w-auto product-list");
                    // Enumerates a copy, so a CollectionChanged raised during rendering cannot
                    // invalidate the loop.
                    foreach (var item in ViewModel.ItemsSource.ToList())
                    {
                        BuildItem(listBuilder, item);
                    }
                    // Footer priority: a refresh spinner wins over the empty view, which wins over
                    // the end marker; a list with items that is idle or loading shows no footer.
                    if (ViewModel.IsRefreshing)
                    {
                        listBuilder.AddMarkupContent(9, "<img alt=\"loading\" class=\"text-center\" src=\"/images/loading.gif\" style=\"width: 50px;align-self: center;margin:20px;\">");
                    }
                    else if (ViewModel.ItemsSource.Count == 0)
                    {
                        listBuilder.OpenComponent<EmptyView>(10);
                        listBuilder.AddAttribute(11, "IsShowing", true);
                        listBuilder.CloseComponent();
                    }
                    else if (ViewModel.LoadMoreStatus == PagingStatus.END)
                    {
                        listBuilder.AddMarkupContent(12, "<p class=\"text-center text-secondary p-2\" style=\"font-size:12px\">--- 到底了 ---</p>");
                    }
                    // The observed anchor must stay after the items and the footer, otherwise
                    // InfiniteScroll would report the end before the list is actually reached.
                    listBuilder.AddMarkupContent(13, "<a id=\"observerTarget\" style=\"height:16px;\"></a>");
                    listBuilder.CloseElement();
                }));
                scrollBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildItem(RenderTreeBuilder builder, AfterSaleItemModel item)
        {
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "list-group-item order-item");

            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "order-item-header");
            builder.AddAttribute(24, "style", "font-size:14px; color:#333;");
            // Formats the creation time as year/month/day and hours:minutes on a 24-hour clock.
            builder.AddContent(25, $"下单时间：{item.CreateTime:yyyy/MM/dd HH:mm}");
            builder.CloseElement();

            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "order-item-products");
            builder.AddAttribute(28, "style", "display:flex;overflow-x:hidden;gap:8px;margin:12px 0;");
            foreach (var photo in item.ProductPhotos)
            {
                builder.OpenElement(29, "img");
                builder.AddAttribute(30, "src", ImageHelper.GetProductImage(photo));
                builder.AddAttribute(31, "alt", string.Empty);
                builder.AddAttribute(32, "width", "64");
                builder.AddAttribute(33, "height", "64");
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.OpenElement(34, "div");
            builder.AddAttribute(35, "class", "order-item-payment");
            builder.AddAttribute(36, "style", "text-align:right; font-size:14px;");
            // The 0.#### format drops trailing zeros: a payment of 12.50 shows as 实付¥12.5 and
            // 12.00 as 实付¥12.
            builder.AddContent(37, $"共{item.ProductCount}种{item.TotalProductQuantity}件 实付¥{item.ActualPaymentAMount:0.####}");
            builder.CloseElement();

            builder.OpenElement(38, "div");
            builder.AddAttribute(39, "class", "order-item-operate");
            // The reorder button always shows; the after-sale and refund buttons appear only when
            // their flags are set.
            AddButton(builder, 40, this, "再来一单", () => ViewModel.OrderAgainCommand.Execute(item));
            if (item.IsAfterSaleApplied)
            {
                AddButton(builder, 43, this, "售后详情", () => ViewModel.AfterSaleDetailCommand.Execute(item));
            }
            if (item.HasRefund)
            {
                AddButton(builder, 46, this, "退款详情", () => ViewModel.RefundDetailCommand.Execute(item));
            }
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
