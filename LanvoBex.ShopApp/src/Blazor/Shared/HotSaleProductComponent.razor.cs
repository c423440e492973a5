/*
 * Renders the Items collection as a grid of product cards by building the Blazor render tree by
 * hand under a static heading. Each card shows an image, a favorite star, the name, a price with
 * its unit and an add button. The image and name run the item's GotoDetailCommand, the add button
 * runs AddToCartCommand, and the star calls ToggleCollectAsync. That method flips IsCollected only
 * when the item's CollectDelegate reports success, then re-renders. ShowAddCartAsync wraps
 * AddToCartDelegate in a loading indicator.
 */
namespace LanvoBex.ShopApp.Blazor.Shared
{
    public class HotSaleProductComponent : Microsoft.AspNetCore.Components.ComponentBase
    {
        /// <summary>
        /// Sequence numbers are literal constants, and the loop body reuses the same ones for every
        /// item, which is what Blazor's diffing expects. Making them computed or renumbering them
        /// carelessly would make the renderer mismatch frames between renders. Items must be set
        /// before rendering, since enumerating a null collection throws.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
        {
            // Outer container; it and the row and column divs opened below are closed together
            // after the loop.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "container-fluid");
            builder.AddAttribute(2, "style", "margin-top:36px;");
            // The heading is static, so it is emitted as a single prebuilt markup block with no
            // per-render values.
            builder.AddMarkupContent(3, "<div class=\"row\"><div class=\"col-12 text-center\" style=\"display:inline-flex;justify-content: center;align-items: center;\"><hr style=\"width:46px;border: 1px solid #dddddd;\">\r\n            <span style=\"color:#999; margin:0 8px;font-weight: 650;\">热销推荐</span>\r\n            <hr style=\"width:46px;border: 1px solid #dddddd;\"></div></div>\r\n    ");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "row");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "col-12");
            builder.AddAttribute(8, "style", "display: flex;padding:6px;flex-wrap: wrap;");

            // Cards carry no key, so on re-render the diff matches them to the previous cards by
            // position.
            foreach (var item in Items)
            {
                // Card wrapper, closed after the add button.
                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "class", "hot-sale-product-container");

                // Positioned wrapper holding the image and the star; it is closed right after the
                // star's div.
                builder.OpenElement(11, "div");
                builder.AddAttribute(12, "class", "d-flex text-center");
                builder.AddAttribute(13, "style", "position:relative");

                builder.OpenElement(14, "img");
                builder.AddAttribute(15, "src", item.Image);
                builder.AddAttribute(16, "width", "132");
                builder.AddAttribute(17, "height", "132");
                builder.AddAttribute(18, "style", "margin:12px;margin-top:0px");
                // The lambda captures the per-iteration item, so each card's handler acts on its
                // own product. Execute is called directly without consulting CanExecute.
                builder.AddAttribute(19, "onclick",
                    Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(
                        this, () => item.GotoDetailCommand.Execute(null)));
                builder.CloseElement();

                builder.AddMarkupContent(20, "\r\n                        ");

                builder.OpenElement(21, "div");
                builder.AddAttribute(22, "class", "favorite-star");
                // Because the callback is created with this component as receiver, the component
                // re-renders after the handler's task completes, in addition to the
                // StateHasChanged inside ToggleCollectAsync.
                builder.AddAttribute(23, "onclick",
                    Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(
                        this, () => ToggleCollectAsync(item)));
                // IsCollected is nullable and is compared with true and false explicitly, so a
                // null value renders neither icon and leaves an empty, still-clickable star div.
                if (item.IsCollected == true)
                {
                    builder.AddMarkupContent(24, "<svg width=\"18px\" height=\"16px\" viewBox=\"0 0 18 16\" version=\"1.1\" xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\"><defs><linearGradient x1=\"74.6964524%\" y1=\"82.732187%\" x2=\"29.2670243%\" y2=\"17.267813%\" id=\"linearGradient-1\"><stop stop-color=\"#FF2800\" offset=\"0%\"></stop>\r\n                                            <stop stop-color=\"#FF7F36\" offset=\"100%\"></stop></linearGradient></defs>\r\n                                    <g stroke=\"none\" stroke-width=\"1\" fill=\"none\" fill-rule=\"evenodd\"><g transform=\"translate(-99.000000, -693.000000)\" fill-rule=\"nonzero\" id=\"收藏_已选\"><g transform=\"translate(99.000000, 693.000000)\"><rect fill=\"#000000\" opacity=\"0\" x=\"0\" y=\"0\" width=\"18\" height=\"16\"></rect>\r\n                                                <path d=\"M0.562497523,6.1645625 C0.562497523,4.16438631 1.77461819,2.36372046 3.62778996,1.61108563 C5.48096173,0.8584508 7.60539443,1.30401331 9,2.7378125 C10.3946056,1.30401331 12.5190383,0.8584508 14.37221,1.61108563 C16.2253818,2.36372046 17.4375148,4.16438631 17.4375148,6.1645625 C17.4413187,7.72134105 16.703534,9.18688386 15.45075,10.1110625 L10.258875,14.3894375 C9.40725923,15.0914992 8.17214097,15.0722005 7.342875,14.343875 L2.284875,9.90125 C1.19070767,8.96842291 0.561056448,7.60239644 0.562497523,6.1645625 Z\" id=\"形状\" fill=\"url(#linearGradient-1)\"></path></g></g></g></svg>");
                }
                else if (item.IsCollected == false)
                {
                    builder.AddMarkupContent(25, "<svg width=\"18px\" height=\"16px\" viewBox=\"0 0 18 16\" version=\"1.1\" xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\"><g stroke=\"none\" stroke-width=\"1\" fill=\"none\" fill-rule=\"evenodd\"><g transform=\"translate(-63.000000, -693.000000)\" fill-rule=\"nonzero\" id=\"收藏_未选\"><g transform=\"translate(63.000000, 693.000000)\"><rect fill=\"#000000\" opacity=\"0\" x=\"0\" y=\"0\" width=\"18\" height=\"16\"></rect>\r\n                                                <path d=\"M3.018375,9.0485 L3.0245625,9.054125 L8.085375,13.497875 C8.49970677,13.8619673 9.11689767,13.871972 9.5428125,13.5215 L14.7605625,9.222875 C15.9671117,8.33961612 16.5414665,6.82944369 16.2268041,5.36763156 C15.9121417,3.90581942 14.767301,2.76571244 13.3041976,2.45710964 C11.8410943,2.14850685 10.3333146,2.72911399 9.4550625,3.9393125 L9,4.5665 L8.5449375,3.9404375 C7.68672953,2.75760409 6.22486731,2.17364361 4.7879047,2.43964035 C3.35094209,2.70563709 2.19497634,3.77418477 1.81703562,5.18584218 C1.43909491,6.59749959 1.90653631,8.10067939 3.018375,9.0490625 L3.018375,9.0485 Z M0.562497523,6.1645625 C0.562497523,4.16438631 1.77461819,2.36372046 3.62778996,1.61108563 C5.48096173,0.8584508 7.60539443,1.30401331 9,2.7378125 C10.3946056,1.30401331 12.5190383,0.8584508 14.37221,1.61108563 C16.2253818,2.36372046 17.4375148,4.16438631 17.4375148,6.1645625 C17.4413187,7.72134105 16.703534,9.18688386 15.45075,10.1110625 L10.258875,14.3894375 C9.40725923,15.0914992 8.17214097,15.0722005 7.342875,14.343875 L2.284875,9.90125 C1.19070767,8.96842291 0.561056448,7.60239644 0.562497523,6.1645625 Z\" id=\"形状\" fill=\"#EBEBEB\"></path></g></g></g></svg>");
                }
                // Closes the star div, then the image-and-star wrapper.
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(26, "\r\n                    ");

                // The name area repeats the image's navigation, so either click opens the detail
                // view.
                builder.OpenElement(27, "div");
                builder.AddAttribute(28, "style", "height:40px;margin-bottom:8px;");
                builder.AddAttribute(29, "onclick",
                    Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(
                        this, () => item.GotoDetailCommand.Execute(null)));
                builder.OpenElement(30, "span");
                builder.AddAttribute(31, "class", "product-name");
                builder.AddContent(32, item.Name);
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(33, "\r\n\r\n                    ");

                builder.OpenElement(34, "div");
                builder.AddAttribute(35, "style", "display: flex;justify-content: space-between;");
                builder.OpenElement(36, "p");
                builder.OpenElement(37, "span");
                builder.AddAttribute(38, "style", "color: #ff6c01;font-size:20px;font-weight:700");
                // The currency sign is prefixed to MinimumPrice's default string form, so for a
                // numeric 12.5 the text is ¥12.5, with no fixed decimal places applied here.
                builder.AddContent(39, $"¥{item.MinimumPrice}");
                builder.CloseElement();
                builder.AddMarkupContent(40, "\r\n                            ");
                builder.OpenElement(41, "span");
                builder.AddAttribute(42, "style", "color: #999999;font-size:12px;");
                // MinUnit must be non-null, since its Name is read unconditionally.
                builder.AddContent(43, "/" + item.MinUnit.Name);
                builder.CloseElement();
                builder.CloseElement();

                builder.AddMarkupContent(44, "\r\n                        ");

                // This button calls AddToCartCommand directly, not ShowAddCartAsync, so no loading
                // indicator appears on this path.
                builder.OpenElement(45, "button");
                builder.AddAttribute(46, "style", "width:32px;height:32px;");
                builder.AddAttribute(47, "onclick",
                    Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(
                        this, () => item.AddToCartCommand.Execute(null)));
                builder.AddMarkupContent(48, "<svg width=\"32px\" height=\"32px\" viewBox=\"0 0 32 32\" version=\"1.1\" xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\"><g stroke=\"none\" stroke-width=\"1\" fill=\"none\" fill-rule=\"evenodd\"><g transform=\"translate(-57.000000, -1646.000000)\"><g transform=\"translate(57.000000, 1646.000000)\"><rect fill=\"#EEEEEE\" x=\"0\" y=\"0\" width=\"32\" height=\"32\" rx=\"16\"></rect>\r\n                                            <path d=\"M16,10 C16.5522847,10 17,10.4477153 17,11 L17,15 L21,15 C21.5522847,15 22,15.4477153 22,16 C22,16.5522847 21.5522847,17 21,17 L17,17 L17,21 C17,21.5522847 16.5522847,22 16,22 C15.4477153,22 15,21.5522847 15,21 L15,17 L11,17 C10.4477153,17 10,16.5522847 10,16 C10,15.4477153 10.4477153,15 11,15 L15,15 L15,11 C15,10.4477153 15.4477153,10 16,10 Z\" id=\"形状结合\" fill=\"#FF6548\"></path></g></g></g></svg>");
                builder.CloseElement();
                builder.CloseElement();

                // Closes the card wrapper opened at the start of the iteration.
                builder.CloseElement();
            }

            // Closes the column, row and outer container, in reverse order of opening.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Although the type is observable, the component does not subscribe to CollectionChanged.
        /// Items added or removed appear only when a render is triggered, such as a parent
        /// re-render or one of this component's click handlers.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.ParameterAttribute()]
        public global::System.Collections.ObjectModel.ObservableCollection<LanvoBex.ShopApp.Models.ProductItemDataModel> Items
        { get; set; }

        /// <summary>
        /// InvokeAsync runs the work on the renderer's synchronization context, which makes the
        /// later StateHasChanged call valid even if the delegate resumes on another thread.
        /// Exceptions from CollectDelegate propagate to the caller.
        /// </summary>
        private async System.Threading.Tasks.Task ToggleCollectAsync(LanvoBex.ShopApp.Models.ProductItemDataModel item)
        {
            await InvokeAsync(async () =>
            {
                // The delegate receives the item itself and returns whether the collect change
                // succeeded; the local flag changes only on true.
                if (await item.CollectDelegate(item))
                {
                    // Negation of a nullable bool keeps null as null, so true becomes false, false
                    // becomes true, and an unknown state stays unknown.
                    item.IsCollected = item.IsCollected == null ? null : !item.IsCollected;
                }
                // Called whether or not the delegate succeeded, so the star always reflects the
                // current IsCollected value.
                StateHasChanged();
            });
        }

        /// <summary>
        /// Shows a blocking loading indicator while the item's AddToCartDelegate runs.
        /// </summary>
        private async System.Threading.Tasks.Task ShowAddCartAsync(LanvoBex.ShopApp.Models.ProductItemDataModel item)
        {
            try
            {
                Acr.UserDialogs.UserDialogs.Instance.ShowLoading("请稍候...");
                await item.AddToCartDelegate(item);
            }
            finally
            {
                // Hiding in finally dismisses the indicator even when the delegate throws; the
                // exception still propagates to the caller.
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
        }
    }
}
