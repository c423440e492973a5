/*
 * Renders one product row in a list by building the render tree by hand: image, name with at most
 * one promotion badge, description, tag images, price, an optional struck-through original price,
 * and a purchase control. The purchase control takes one of three forms: a spec-selection button
 * when the product has more than one unit, a minus/quantity/plus stepper when BuyQuantity is
 * positive, or a lone plus button otherwise. BuyQuantity is a parameter that the component also
 * changes itself. Each change made by the stepper handlers is sent to the parent through
 * BuyQuantityChanged and then AddCartRequested, and the component then re-renders.
 */
using System.Globalization;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace LanvoBex.ShopApp.Blazor.Shared
{
    public class ProductItem : ComponentBase
    {
        /// <summary>
        /// SVG markup for the stepper's minus button. AddMarkupContent inserts it as raw markup,
        /// not as escaped text.
        /// </summary>
        private const string MinusButtonIcon = "<svg width=\"32px\" height=\"32px\" viewBox=\"0 0 32 32\" version=\"1.1\" xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\"><g stroke=\"none\" stroke-width=\"1\" fill=\"none\" fill-rule=\"evenodd\"><g transform=\"translate(-610.000000, -916.000000)\"><g transform=\"translate(610.000000, 916.000000)\"><rect fill=\"#F2F2F2\" x=\"0\" y=\"0\" width=\"32\" height=\"32\" rx=\"12\"></rect>\r\n                                                    <rect fill=\"#FF6548\" x=\"8\" y=\"14\" width=\"16\" height=\"4\" rx=\"2\"></rect></g></g></g></svg>";

        /// <summary>
        /// SVG markup for the stepper's plus button. It is used only in the stepper branch, where
        /// it stays the same whether the button is enabled or disabled.
        /// </summary>
        private const string PlusButtonIcon = "<svg width=\"32px\" height=\"32px\" viewBox=\"0 0 32 32\" version=\"1.1\" xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\"><g stroke=\"none\" stroke-width=\"1\" fill=\"none\" fill-rule=\"evenodd\"><g transform=\"translate(-570.000000, -916.000000)\"><g transform=\"translate(570.000000, 916.000000)\"><rect fill=\"#FF6548\" x=\"0\" y=\"0\" width=\"32\" height=\"32\" rx=\"12\"></rect>\r\n                                                    <path d=\"M16,8 C17.1045695,8 18,8.8954305 18,10 L18,13.999 L22,14 C23.1045695,14 24,14.8954305 24,16 C24,17.1045695 23.1045695,18 22,18 L18,18 L18,22 C18,23.1045695 17.1045695,24 16,24 C14.8954305,24 14,23.1045695 14,22 L14,18 L10,18 C8.8954305,18 8,17.1045695 8,16 C8,14.8954305 8.8954305,14 10,14 L14,14 L14,10 C14,8.8954305 14.8954305,8 16,8 Z\" fill=\"#FFFFFF\"></path></g></g></g></svg>";

        /// <summary>
        /// Inner shapes for the standalone plus button when soldOut is true, with grey fills. It
        /// goes inside the svg and g elements that the render tree opens itself.
        /// </summary>
        private const string PlusShapeDisabled = "<rect fill=\"#F2F2F2\" x=\"0\" y=\"0\" width=\"32\" height=\"32\" rx=\"12\"></rect>\r\n                                                    <path d=\"M16,8 C17.1045695,8 18,8.8954305 18,10 L18,13.999 L22,14 C23.1045695,14 24,14.8954305 24,16 C24,17.1045695 23.1045695,18 22,18 L18,18 L18,22 C18,23.1045695 17.1045695,24 16,24 C14.8954305,24 14,23.1045695 14,22 L14,18 L10,18 C8.8954305,18 8,17.1045695 8,16 C8,14.8954305 8.8954305,14 10,14 L14,14 L14,10 C14,8.8954305 14.8954305,8 16,8 Z\" fill=\"#CCCCCC\"></path>";

        /// <summary>
        /// Inner shapes for the standalone plus button when it can be clicked, placed at the same
        /// position in the tree as the disabled variant.
        /// </summary>
        private const string PlusShapeEnabled = "<rect fill=\"#FF6548\" x=\"0\" y=\"0\" width=\"32\" height=\"32\" rx=\"12\"></rect>\r\n                                                    <path d=\"M16,8 C17.1045695,8 18,8.8954305 18,10 L18,13.999 L22,14 C23.1045695,14 24,14.8954305 24,16 C24,17.1045695 23.1045695,18 22,18 L18,18 L18,22 C18,23.1045695 17.1045695,24 16,24 C14.8954305,24 14,23.1045695 14,22 L14,18 L10,18 C8.8954305,18 8,17.1045695 8,16 C8,14.8954305 8.8954305,14 10,14 L14,14 L14,10 C14,8.8954305 14.8954305,8 16,8 Z\" fill=\"#FFFFFF\"></path>";

        /// <summary>当前加购数量</summary>
        [Parameter] public int BuyQuantity { get; set; } = 0;
        /// <summary>
        /// Must be set before rendering, because BuildRenderTree and IncreaseQuantityAsync
        /// dereference it with the null-forgiving operator.
        /// </summary>
        [Parameter] public ProductItemDataModel? Model { get; set; }
        /// <summary>
        /// Raised with the new quantity after each stepper change, so a parent binding to
        /// BuyQuantity sees the value this component set itself.
        /// </summary>
        [Parameter] public EventCallback<int> BuyQuantityChanged { get; set; } = default!;
        /// <summary>
        /// Invoked with the click's MouseEventArgs when the name and description row is clicked.
        /// </summary>
        [Parameter] public EventCallback<MouseEventArgs> GotoDetailRequested { get; set; } = default!;
        
        /// <summary>
        /// Raised right after BuyQuantityChanged with the same quantity, including 0 when the last
        /// item is removed.
        /// </summary>
        [Parameter] public EventCallback<int> AddCartRequested { get; set; } = default!;
        /// <summary>
        /// Wired only to the spec-selection button that is shown for multi-unit products.
        /// </summary>
        [Parameter] public EventCallback<MouseEventArgs> BuyRequested { get; set; } = default!;

        /// <summary>
        /// Sequence numbers are fixed literals tied to each source position, as Blazor's diffing
        /// expects. Each branch uses its own numbers, for example 21–23 for the badges and 56, 61
        /// and 85 for the three purchase controls, so switching branches is treated as replacing
        /// content rather than editing it.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            var model = Model!;
            // Compared with the quantity already chosen, not with zero. Stock 5 with BuyQuantity 5
            // gives soldOut true and disables the plus buttons, while stock 5 with BuyQuantity 4
            // leaves them enabled.
            bool soldOut = model.AvailableStock <= BuyQuantity;

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "list-group-item d-flex gap-2 py-4 product-list-item");
            builder.AddAttribute(2, "aria-current", "true");

            builder.OpenElement(3, "img");
            builder.AddAttribute(4, "src", ImageHelper.GetProductImage(model.Image));
            builder.AddAttribute(5, "alt");
            builder.AddAttribute(6, "width", "80");
            builder.AddAttribute(7, "height", "80");
            builder.AddAttribute(8, "class", "flex-shrink-0");
            builder.CloseElement();
            builder.AddMarkupContent(9, "\r\n    ");

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "row d-flex gap-2 w-100");
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "container-fluid");

            // 名称与描述
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "row");
            // The whole name and description row is the click target for opening the detail view.
            builder.AddAttribute(16, "onclick", EventCallback.Factory.Create(this, GotoDetailRequested));
            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", "col-12");
            builder.OpenElement(19, "h6");
            builder.AddAttribute(20, "class", "mb-0 product-name");
            // At most one badge is shown, checked in this order: the flash-sale tag first, then
            // the special-price or gift tag or a coupon, then the new-product flag. A product with
            // both a flash-sale tag and a coupon gets only the first badge.
            if (model.Tags.Contains("限时秒杀"))
            {
                builder.AddMarkupContent(21, "<span class=\"promotion-tag\" style=\"background-color: #ff4b4b;\">秒杀</span>");
            }
            else if (model.Tags.Contains("限时特价") || model.Tags.Contains("限时满赠") || model.HasCoupon)
            {
                builder.AddMarkupContent(22, "<span class=\"promotion-tag\" style=\"background-color: #ff8401;\">促销</span>");
            }
            else if (model.IsNewProduct)
            {
                builder.AddMarkupContent(23, "<span class=\"promotion-tag\" style=\"background-color: #3cbd00;\">新品</span>");
            }
            builder.AddContent(24, model.Name);
            builder.CloseElement();
            builder.AddMarkupContent(25, "\r\n                    ");
            builder.OpenElement(26, "span");
            builder.AddAttribute(27, "class", "mb-2 opacity-75 product-description");
            builder.AddContent(28, model.GetDescription());
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // 标签
            if (model.Tags?.Count > 0)
            {
                builder.OpenElement(29, "div");
                builder.AddAttribute(30, "class", "row");
                builder.OpenElement(31, "div");
                builder.AddAttribute(32, "class", "col-12");
                builder.OpenElement(33, "ul");
                builder.AddAttribute(34, "class", "product-tag-ul");
                foreach (string tag in model.Tags)
                {
                    builder.OpenElement(35, "li");
                    builder.OpenElement(36, "img");
                    builder.AddAttribute(37, "alt", tag);
                    builder.AddAttribute(38, "height", "14");
                    builder.AddAttribute(39, "src", "/images/" + GetTagImage(tag));
                    builder.CloseElement();
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }

            // 价格与加购
            builder.OpenElement(40, "div");
            builder.AddAttribute(41, "class", "row mt-2");
            builder.OpenElement(42, "div");
            builder.AddAttribute(43, "class", "col-12");
            builder.AddAttribute(44, "style", "display:flex;justify-content: space-between;flex-wrap: nowrap;align-items: center;");

            builder.OpenElement(45, "div");
            builder.OpenElement(46, "span");
            builder.AddAttribute(47, "class", "price-text");
            builder.AddAttribute(48, "style", "font-size:12px");
            builder.AddContent(49, "¥");
            builder.CloseElement();
            builder.AddMarkupContent(50, "\r\n                        ");
            builder.OpenElement(51, "span");
            builder.AddAttribute(52, "class", "price-text");
            builder.AddAttribute(53, "style", "font-size:20px;");
            // The "0.##" format keeps at most two decimals and drops trailing zeros, so 12.50
            // shows as 12.5 and 12.00 as 12.
            builder.AddContent(54, model.MinimumPrice.ToString("0.##"));
            builder.CloseElement();
            // The 起 suffix is added after the price only when MultiUnit is true.
            if (MultiUnit)
            {
                builder.AddMarkupContent(55, "<span style=\"color:#999; font-size:12px\">起</span>");
            }
            builder.CloseElement();

            // Multi-unit products always get the spec button, whatever the quantity. Otherwise a
            // positive quantity shows the stepper, and zero shows the lone plus button.
            if (MultiUnit)
            {
                builder.OpenElement(56, "button");
                builder.AddAttribute(57, "class", "btn product-add-cart-button");
                builder.AddAttribute(58, "onclick", EventCallback.Factory.Create(this, BuyRequested));
                // Unlike the plus buttons, this one is disabled only when stock is zero or
                // negative, regardless of BuyQuantity.
                builder.AddAttribute(59, "disabled", model.AvailableStock <= 0m);
                builder.AddMarkupContent(60, "选规格");
                builder.CloseElement();
            }
            else if (BuyQuantity > 0)
            {
                // The stepper appears once at least one item has been chosen;
                // DecreaseQuantityAsync back to 0 removes it on the next render.
                builder.OpenElement(61, "div");
                builder.AddAttribute(62, "class", "input-group");
                builder.AddAttribute(63, "style", "max-width: 100px; width:unset !important;");

                builder.OpenElement(64, "button");
                builder.AddAttribute(65, "class", "input-group-text product-step-button");
                builder.AddAttribute(66, "style", "background-color: #f2f2f2;");
                // The minus button is never disabled, because DecreaseQuantityAsync itself ignores
                // clicks at zero.
                builder.AddAttribute(67, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DecreaseQuantityAsync));
                builder.AddMarkupContent(68, MinusButtonIcon);
                builder.CloseElement();
                builder.AddMarkupContent(69, "\r\n\r\n                                ");

                builder.OpenElement(70, "input");
                builder.AddAttribute(71, "type", "number");
                builder.AddAttribute(72, "class", "form-control");
                builder.AddAttribute(73, "style", "border: none; text-align: center; margin: 0 1px; padding:unset !important;");
                builder.AddAttribute(74, "title", "quantity");
                builder.AddAttribute(75, "readonly");
                builder.AddAttribute(76, "disabled");
                // The field is readonly and disabled, so the quantity changes only through the
                // buttons. The value is formatted with the invariant culture.
                builder.AddAttribute(77, "value", BindConverter.FormatValue(BuyQuantity, CultureInfo.InvariantCulture));
                // The binder writes edits straight into BuyQuantity without raising
                // BuyQuantityChanged. SetUpdatesAttributeName marks this handler as the owner of
                // the value attribute.
                builder.AddAttribute(78, "onchange", EventCallback.Factory.CreateBinder(this, value => BuyQuantity = value, BuyQuantity, CultureInfo.InvariantCulture));
                builder.SetUpdatesAttributeName("value");
                builder.CloseElement();
                builder.AddMarkupContent(79, "\r\n\r\n                                ");

                builder.OpenElement(80, "button");
                builder.AddAttribute(81, "class", "input-group-text product-step-button");
                builder.AddAttribute(82, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, IncreaseQuantityAsync));
                // Disabled at the stock limit, which matches the early return in
                // IncreaseQuantityAsync.
                builder.AddAttribute(83, "disabled", soldOut);
                builder.AddMarkupContent(84, PlusButtonIcon);
                builder.CloseElement();

                builder.CloseElement();
            }
            else
            {
                // With nothing chosen yet, a single plus button is drawn. Its svg is built element
                // by element so that only the inner shape switches between the enabled and
                // disabled markup.
                builder.OpenElement(85, "button");
                builder.AddAttribute(86, "class", "input-group-text product-step-button");
                builder.AddAttribute(87, "style", "float: right;");
                builder.AddAttribute(88, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, IncreaseQuantityAsync));
                builder.AddAttribute(89, "disabled", soldOut);
                builder.OpenElement(90, "svg");
                builder.AddAttribute(91, "width", "32px");
                builder.AddAttribute(92, "height", "32px");
                builder.AddAttribute(93, "viewBox", "0 0 32 32");
                builder.AddAttribute(94, "version", "1.1");
                builder.AddAttribute(95, "xmlns", "http://www.w3.org/2000/svg");
                builder.AddAttribute(96, "xmlns:xlink", "http://www.w3.org/1999/xlink");
                builder.OpenElement(97, "g");
                builder.AddAttribute(98, "stroke", "none");
                builder.AddAttribute(99, "stroke-width", "1");
                builder.AddAttribute(100, "fill", "none");
                builder.AddAttribute(101, "fill-rule", "evenodd");
                builder.OpenElement(102, "g");
                builder.AddAttribute(103, "transform", "translate(-570.000000, -916.000000)");
                builder.OpenElement(104, "g");
                builder.AddAttribute(105, "transform", "translate(570.000000, 916.000000)");
                if (soldOut)
                {
                    builder.AddMarkupContent(106, PlusShapeDisabled);
                }
                else
                {
                    builder.AddMarkupContent(107, PlusShapeEnabled);
                }
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            // 原价
            if (model.ShowOriginPrice)
            {
                // The original-price row is shown only when the model asks for it, and 起 is again
                // appended for multi-unit products.
                builder.OpenElement(108, "div");
                builder.AddAttribute(109, "class", "row");
                builder.OpenElement(110, "div");
                builder.AddAttribute(111, "class", "col-12");
                builder.OpenElement(112, "p");
                builder.AddAttribute(113, "style", "color:#999; font-size:12px;line-height: 12px;margin-bottom:unset !important;");
                builder.AddMarkupContent(114, "原价");
                builder.OpenElement(115, "span");
                builder.AddAttribute(116, "style", "text-decoration:line-through");
                builder.AddContent(117, $"¥{model.OriginPrice:0.##}");
                builder.AddContent(118, " ");
                builder.AddContent(119, MultiUnit ? "起" : "");
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }

            // Closes the container-fluid div, the row div and the outer list-item div opened at
            // the top.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Does nothing at the stock limit. The first add, from BuyQuantity 0, jumps to the first
        /// unit's minimum purchase quantity when that is positive, rounded to an int with midpoints
        /// to even: a minimum of 3 sets 3 and 2.5 sets 2. Otherwise the quantity goes up by one.
        /// Units must have at least one entry.
        /// </summary>
        private async Task IncreaseQuantityAsync(MouseEventArgs args)
        {
            // 无需操作
            if (Model!.AvailableStock <= BuyQuantity)
            {
                return;
            }
            if (Model!.Units[0].MinimumBuyQuantity > 0 && BuyQuantity == 0)
            {
                BuyQuantity = (int)Math.Round(Model!.Units[0].MinimumBuyQuantity!.Value); //首次加购从起购量开始,而不一定是+1
            }
            else
            {
                BuyQuantity++;
            }
            // The parent binding is updated before the add-to-cart request, so both see the same
            // value.
            await BuyQuantityChanged.InvokeAsync(BuyQuantity);
            await AddCartRequested.InvokeAsync(BuyQuantity);
            // Re-renders right away so the switch between the lone plus button and the stepper
            // shows without waiting for the parent.
            StateHasChanged();
        }

        /// <summary>
        /// True only when Units has more than one entry. A null Model or null Units yields a null
        /// count, which compares as false.
        /// </summary>
        private bool MultiUnit
        {
            get
            {
                return Model?.Units?.Count > 1;
            }
        }


        /// <summary>
        /// The quantity never goes below zero. AddCartRequested still receives 0 when the last item
        /// is removed.
        /// </summary>
        private async Task DecreaseQuantityAsync(MouseEventArgs args)
        {
            if (BuyQuantity > 0)
            {
                BuyQuantity--;
                await BuyQuantityChanged.InvokeAsync(BuyQuantity);
                await AddCartRequested.InvokeAsync(BuyQuantity);
                StateHasChanged();
            }
        }

        /// <summary>
        /// Maps a tag to a CSS colour, including the short badge labels. A null tag gives
        /// transparent and any unknown tag gives #ccc.
        /// </summary>
        private static string GetTagColor(string tag)
        {
            return tag switch
            {
                "限购" => "#CBAFFF",
                "特价优惠" => "#FFABAB",
                "限时秒杀" => "#ff4b4b",
                "限时满赠" or  "限时特价" or "限时满折" =>  "#FFABAB",
              "秒杀" =>  "#ff4b4b",
                "新品" =>  "#3cbd00",
                "促销" => "#ff8401",
                null => "transparent",
               _ => "#ccc"
            };
        }

        /// <summary>
        /// Returns an image file name for the seven listed tags and null for any other tag,
        /// including the short badge labels.
        /// </summary>
        private static string? GetTagImage(string tag)
        {
            return tag switch
            {
                "限购" => "tag_limit.png",
                "特价优惠" => "tag_special_price.png",
                "限时秒杀" => "tag_miaosha.png",
                "限时满赠" => "tag_gift.png",
                "限时特价" => "tag_special_price.png",
                "限时满折" => "tag_discount.png",
                "限时满减" => "tag_reduce.png",
                _ => null
            };
        }
    }

}
