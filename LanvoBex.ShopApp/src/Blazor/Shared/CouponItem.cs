/*
 * Draws one coupon card from its data model, with the ticket value and requirement on one side and
 * the type tag, name, validity and optional description on the other. The Type parameter decides
 * the look: anything but the normal list type dims the card to half opacity and adds a stamp. A
 * click anywhere on the outer element invokes the Clicked callback.
 */
using LanvoBex.ShopApp.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace LanvoBex.ShopApp.Blazor.Shared
{
    /// <summary>
    /// One coupon of "my coupons": value, threshold, name and validity. Type is the list kind
    /// ("normal", "used" or "expired"); used and expired coupons are greyed and stamped. A click
    /// anywhere on the card raises Clicked.
    /// </summary>
    public class CouponItem : ComponentBase
    {
        [Parameter] public CouponItemDataModel Model { get; set; } = default!;

        [Parameter] public string Type { get; set; } = default!;

        [Parameter] public EventCallback Clicked { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The comparison ignores case; any Type that does not match TypeNormal, whatever its
            // value, makes the card invalid.
            var invalid = !string.Equals(Type, CouponListComponent.TypeNormal, StringComparison.OrdinalIgnoreCase);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", invalid ? "coupon-item coupon-item-invalid" : "coupon-item");
            // A normal card gets an empty style attribute rather than none.
            builder.AddAttribute(2, "style", invalid ? "opacity: 0.5;" : string.Empty);
            // The handler sits on the outer div, so clicks on any inner element also raise
            // Clicked.
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Clicked.InvokeAsync()));

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "coupon-item-value");
            builder.AddMarkupContent(6, "<span style=\"font-size:14px;\">&yen;</span>");
            builder.OpenElement(7, "span");
            builder.AddAttribute(8, "style", "font-size:36px; font-weight:700;");
            // TicketValue goes in as content as it is, with no number formatting beyond the ¥ sign
            // drawn before it.
            builder.AddContent(9, Model.TicketValue);
            builder.CloseElement();
            builder.OpenElement(10, "p");
            builder.AddAttribute(11, "style", "font-size:12px;");
            builder.AddContent(12, Model.Requirement);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "coupon-item-info");
            builder.OpenElement(15, "h6");
            builder.AddAttribute(16, "class", "mb-0");
            builder.OpenElement(17, "span");
            builder.AddAttribute(18, "class", "promotion-tag");
            builder.AddContent(19, Model.TypeName);
            builder.CloseElement();
            builder.AddContent(20, Model.Name);
            builder.CloseElement();
            builder.OpenElement(21, "p");
            builder.AddAttribute(22, "style", "font-size:12px; color:#999;");
            builder.AddContent(23, Model.Validity);
            builder.CloseElement();
            // A null, empty or whitespace-only description renders no paragraph at all.
            if (!string.IsNullOrWhiteSpace(Model.Description))
            {
                builder.OpenElement(24, "p");
                builder.AddAttribute(25, "style", "font-size:12px; color:#666;");
                builder.AddContent(26, Model.Description);
                builder.CloseElement();
            }
            builder.CloseElement();

            if (invalid)
            {
                builder.OpenElement(27, "span");
                builder.AddAttribute(28, "class", "coupon-item-stamp");
                // Only TypeUsed, ignoring case, gets 已使用; any other invalid type, not just
                // expired, is stamped 已过期.
                builder.AddContent(29, string.Equals(Type, CouponListComponent.TypeUsed, StringComparison.OrdinalIgnoreCase) ? "已使用" : "已过期");
                builder.CloseElement();
            }

            builder.CloseElement();
        }
    }
}
