namespace LanvoBex.ShopApp.Blazor
{
    using LanvoBex.ShopApp.Blazor.Shared;
    using LanvoBex.ShopApp.Messages;
    using LanvoBex.ShopApp.Models;
    using LanvoBex.ShopApp.Views;
    using LanvoBex.ShopApp.Common;
    using CommunityToolkit.Mvvm.Messaging;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Mobile.Framework.Helper;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Product list of ProductListPage and CouponProductPage. Nothing loads until a
    /// ProductSearchRequestMessage arrives; each one replaces the filters and reloads from page 1.
    /// </summary>
    public class ProductList : ProductListPage
    {
        /// <summary>
        /// The view model of the page that shows this list, set by the page when the list is ready.
        /// </summary>
        public object Owner { get; set; }

        protected override async Task OnInitializedAsync()
        {
            StrongReferenceMessenger.Default.SafeRegister<ProductSearchRequestMessage>(this, HandleProductSearchRequestMessage);

            // Tells the hosting page the list is ready for its first search.
            SendInitializedMessage();

            await base.OnInitializedAsync();
        }

        protected virtual void SendInitializedMessage()
        {
            StrongReferenceMessenger.Default.Send(new BlazorPageInitializedMessage<ProductList>(this));
        }

        /// <summary>
        /// A message without a sort field keeps the current sort.
        /// </summary>
        protected override async void HandleProductSearchRequestMessage(object recipient, ProductSearchRequestMessage message)
        {
            // Every list hears every search; each answers only its own page's.
            if (message.Sender != Owner)
            {
                return;
            }
            Keyword = message.Keyword;
            if (!string.IsNullOrEmpty(message.SortField))
            {
                SortField = message.SortField;
                SortType = message.SortType;
            }
            ExcludeOutOfStock = message.ExcludeOutOfStock;
            PrimaryCategoryId = message.PrimaryCategoryId;
            SecondaryCategoryId = message.SecondaryCategoryId;
            TertiaryCategoryId = message.TertiaryCategoryId;
            // The category tab's 热销 and 我常买 come as codes.
            QueryType = message.Code switch { "Hot" => ProductQueryType.Sales, "Frequently" => ProductQueryType.MostFrequent, _ => message.QueryType };
            CouponId = message.CouponId;
            Barcode = message.Barcode;
            Initialized = true;

            await InvokeAsync(ReloadProductsAsync);
        }

        /// <summary>
        /// Pull to refresh reloads with the current filters, once a search has set them.
        /// </summary>
        private Task RefreshAsync()
        {
            return Initialized ? ReloadProductsAsync() : Task.CompletedTask;
        }

        private static async Task GotoDetailAsync(ProductItemDataModel model)
        {
            await RouterHelper.GotoAsync<ProductDetailPage>(null, true, new Dictionary<string, object>
            {
                { ProductDetailPage.ParamProductId, model.Id }
            });
        }

        private static async Task BuyAsync(ProductItemDataModel model)
        {
            await NavigationHelper.PushPopupAsync(() => new ProductBuyPage(model));
        }

        /// <summary>
        /// A single-unit product changes its cart quantity in place; the cart is told the new
        /// quantity, not the change.
        /// </summary>
        private static void AddCart(ProductItemDataModel model, int quantity)
        {
            var unit = model.Units[0];
            unit.Quantity = quantity;
            StrongReferenceMessenger.Default.Send(new ProductAddCartMessage("product", model.Id, unit.Id, quantity));
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PullRefresh>(0);
            builder.AddAttribute(1, "OnRefreshRequest", EventCallback.Factory.Create<bool>(this, _ => RefreshAsync()));
            builder.AddAttribute(2, "ChildContent", new RenderFragment(scrollBuilder =>
            {
                scrollBuilder.OpenComponent<InfiniteScroll>(3);
                scrollBuilder.AddAttribute(4, "ObserverTargetId", "observerTarget");
                scrollBuilder.AddAttribute(5, "ObservableTargetReached", EventCallback.Factory.Create<bool>(this, ScrollLoadAsync));
                scrollBuilder.AddAttribute(6, "ChildContent", new RenderFragment(listBuilder =>
                {
                    listBuilder.OpenElement(7, "div");
                    listBuilder.AddAttribute(8, "class", "list-group w-auto product-list");
                    foreach (var product in Products)
                    {
                        listBuilder.OpenComponent<ProductItem>(9);
                        listBuilder.AddAttribute(10, "Model", product);
                        listBuilder.AddAttribute(11, "BuyQuantity", product.Units?.Count == 1 ? product.Units[0].Quantity : 0);
                        listBuilder.AddAttribute(12, "GotoDetailRequested", EventCallback.Factory.Create<MouseEventArgs>(this, () => GotoDetailAsync(product)));
                        listBuilder.AddAttribute(13, "BuyRequested", EventCallback.Factory.Create<MouseEventArgs>(this, () => BuyAsync(product)));
                        listBuilder.AddAttribute(14, "AddCartRequested", EventCallback.Factory.Create<int>(this, quantity => AddCart(product, quantity)));
                        listBuilder.CloseComponent();
                    }
                    switch (State)
                    {
                        case "empty":
                            listBuilder.OpenComponent<EmptyView>(15);
                            listBuilder.AddAttribute(16, "IsShowing", true);
                            listBuilder.CloseComponent();
                            break;
                        case "finished":
                            listBuilder.AddMarkupContent(17, "<p class=\"text-center text-secondary p-2\" style=\"font-size:12px\">--- 到底了 ---</p>");
                            break;
                        case "loading":
                            listBuilder.AddMarkupContent(18, "<img alt=\"loading\" class=\"text-center\" src=\"/images/loading.gif\" style=\"width: 50px;align-self: center;margin:20px;\">");
                            break;
                        case "error":
                            listBuilder.AddMarkupContent(19, "<p class=\"text-center text-secondary p-2\" style=\"font-size:12px;\">--- 哦嚯 出错了 ^.^ ---</p>");
                            break;
                    }
                    // Anchor watched by InfiniteScroll; it stays last so it is reached only at the
                    // end of the list.
                    listBuilder.AddMarkupContent(20, "<a id=\"observerTarget\" style=\"height:16px;\"></a>");
                    listBuilder.CloseElement();
                }));
                scrollBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
