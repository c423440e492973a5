/*
 * Renders a product's detail screen. It shows the main photo, the price with any crossed-out
 * original price and flash-sale tag, the title with a collect toggle, and monthly sales. It also
 * offers links to coupons, promotions, parameters, barcode, cart and add-to-cart. The component
 * builds its own view model with two callbacks that re-render it, then sends that view model over
 * the messenger so the hosting page can pass back the product id. Until the view model reports the
 * detail as loaded, only a spinner is drawn, and every link delegates to a view model method.
 */
namespace LanvoBex.ShopApp.Blazor.Sales
{
    using System.Linq;
    using LanvoBex.ShopApp.Messages;
    using LanvoBex.ShopApp.Services;
    using LanvoBex.ShopApp.ViewModels.Sales;
    using CommunityToolkit.Mvvm.Messaging;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;

    /// <summary>
    /// Product detail of ProductDetailPage. It creates the ProductDetailViewModel and hands it to
    /// the page with a ProductDetailBridgeMessage; the page answers with the product id, which
    /// the view model then loads. The page disposes the view model when it unloads.
    /// </summary>
    public class ProductDetail : ComponentBase
    {
        /// <summary>
        /// Only used to construct the view model; the component makes no service calls itself.
        /// </summary>
        [Inject] private IProductService ProductService { get; set; } = default!;

        private ProductDetailViewModel ViewModel { get; set; } = default!;

        /// <summary>
        /// Stays false until the view model's DetailLoaded callback runs, so BuildRenderTree reads
        /// ViewModel.Model only after that.
        /// </summary>
        private bool Loaded { get; set; }

        protected override void OnInitialized()
        {
            // Both callbacks may run outside the renderer's synchronization context, so they
            // re-render through InvokeAsync. The flash-sale callback ignores its argument and only
            // redraws, so the tag picks up the current FlashSaleTimeStr.
            ViewModel = new ProductDetailViewModel(ProductService)
            {
                DetailLoaded = () =>
                {
                    Loaded = true;
                    InvokeAsync(StateHasChanged);
                },
                FlashSaleTimeStrAction = _ => InvokeAsync(StateHasChanged)
            };

            var message = new ProductDetailBridgeMessage { ViewModel = ViewModel };
            // The messenger calls recipients synchronously, so a handler can write ProductDetailId
            // into this same message object before Send returns.
            StrongReferenceMessenger.Default.Send(message);
            // If no recipient set a positive id, Init is never called, DetailLoaded never fires
            // and the spinner stays.
            if (message.ProductDetailId > 0)
            {
                ViewModel.Init(message.ProductDetailId);
            }

            base.OnInitialized();
        }

        private async Task SwitchCollectAsync()
        {
            await ViewModel.SwitchCollectAsync();
            // Redraws after the toggle completes so the link text follows IsCollected.
            StateHasChanged();
        }

        /// <summary>
        /// Uses four sequence numbers, sequence to sequence + 3, which is why calls step by four:
        /// 30 covers 30 to 33, and the next element starts at 34.
        /// </summary>
        private void AddLink(RenderTreeBuilder builder, int sequence, string text, Func<Task> onClick)
        {
            builder.OpenElement(sequence, "button");
            builder.AddAttribute(sequence + 1, "class", "btn product-detail-link");
            builder.AddAttribute(sequence + 2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
            builder.AddContent(sequence + 3, text);
            builder.CloseElement();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!Loaded)
            {
                builder.AddMarkupContent(0, "<img alt=\"loading\" class=\"text-center\" src=\"/images/loading.gif\" style=\"width: 50px;align-self: center;margin:20px;\">");
                return;
            }

            var model = ViewModel.Model;

            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "product-detail");

            // Videos are skipped; if the list holds only videos or is empty, no image is drawn.
            var photo = model.ProductPhotoList.FirstOrDefault(p => !p.IsVideo);
            if (photo != null)
            {
                builder.OpenElement(3, "img");
                builder.AddAttribute(4, "src", ImageHelper.GetProductImage(photo.Path));
                builder.AddAttribute(5, "alt", model.Title);
                builder.AddAttribute(6, "style", "width:100%;");
                builder.CloseElement();
            }

            // 价格
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "product-detail-price");
            builder.AddMarkupContent(9, "<span class=\"price-text\" style=\"font-size:14px\">&yen;</span>");
            builder.OpenElement(10, "span");
            builder.AddAttribute(11, "class", "price-text");
            builder.AddAttribute(12, "style", "font-size:24px;");
            // The 0.## format keeps at most two decimals and drops trailing zeros: 9.90 shows as
            // 9.9 and 10.00 as 10.
            builder.AddContent(13, model.RealPrice.ToString("0.##"));
            builder.CloseElement();
            builder.OpenElement(14, "span");
            builder.AddAttribute(15, "style", "font-size:12px; color:#999;");
            builder.AddContent(16, $"/{model.UnitName}");
            builder.CloseElement();
            // The original price is struck through only when it is higher than the real price.
            if (model.OriginalPrice > model.RealPrice)
            {
                builder.OpenElement(17, "s");
                builder.AddAttribute(18, "style", "font-size:12px; color:#999; margin-left:6px;");
                builder.AddContent(19, $"¥{model.OriginalPrice:0.##}");
                builder.CloseElement();
            }
            // The flash-sale tag needs both the flag and a non-empty time string.
            if (model.IsFlashSale && !string.IsNullOrEmpty(model.FlashSaleTimeStr))
            {
                builder.OpenElement(20, "span");
                builder.AddAttribute(21, "class", "promotion-tag");
                builder.AddAttribute(22, "style", "background-color: #ff4b4b;");
                builder.AddContent(23, $"秒杀 {model.FlashSaleTimeStr}");
                builder.CloseElement();
            }
            builder.CloseElement();

            // 名称与收藏
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "product-detail-title");
            builder.AddAttribute(26, "style", "display:flex;justify-content: space-between;align-items: center;");
            builder.OpenElement(27, "h6");
            builder.AddAttribute(28, "class", "mb-0 product-name");
            builder.AddContent(29, model.Title);
            builder.CloseElement();
            AddLink(builder, 30, model.IsCollected ? "已收藏" : "收藏", SwitchCollectAsync);
            builder.CloseElement();

            if (model.SalesVolumeMoth.HasValue)
            {
                builder.OpenElement(34, "p");
                builder.AddAttribute(35, "style", "font-size:12px; color:#999;");
                builder.AddContent(36, $"月销 {model.SalesVolumeMoth:0.##}");
                builder.CloseElement();
            }

            // 领券、促销、参数、条码
            builder.OpenElement(37, "div");
            builder.AddAttribute(38, "class", "product-detail-links");
            // A null or empty coupon or promotion list hides its link, since a null Count compared
            // with > 0 is false.
            if (model.Coupons?.Count > 0)
            {
                AddLink(builder, 39, "领券", ViewModel.OpenPickUpCouponsPage);
            }
            if (model.PromotionalActivities?.Count > 0)
            {
                AddLink(builder, 43, "促销", ViewModel.OpenPromotionActivitiesPage);
            }
            AddLink(builder, 47, "参数", ViewModel.OpenArgumentsPage);
            if (!string.IsNullOrEmpty(model.BarCode))
            {
                AddLink(builder, 51, "条码", ViewModel.OpenBarCodePage);
            }
            builder.CloseElement();

            // 购物车与加购
            builder.OpenElement(55, "div");
            builder.AddAttribute(56, "class", "product-detail-footer");
            AddLink(builder, 57, "购物车", ViewModel.OpenCartPage);
            AddLink(builder, 61, "加入购物车", ViewModel.AddCart);
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
