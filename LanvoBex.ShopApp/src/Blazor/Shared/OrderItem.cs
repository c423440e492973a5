/*
 * Builds one order row's markup by hand, in three parts: a clickable header, a strip of product
 * pictures, and a count line. The row's own data comes from Model and TagColor. The payment and
 * action parts are fragments the parent passes in and are placed as given. Each builder sequence
 * number is fixed, including those inside the picture loop, so repeated renders line up element by
 * element.
 */
using System.Linq;
using LanvoBex.ShopApp.Models.Orders;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace LanvoBex.ShopApp.Blazor.Shared
{
    /// <summary>
    /// One order of the order list: a header (bill number and a status tag in TagColor) that
    /// raises HeaderClicked, the product pictures and counts, then the Payment and Operators
    /// fragments the list supplies.
    /// </summary>
    public class OrderItem : ComponentBase
    {
        [Parameter] public OrderListItemModel Model { get; set; } = default!;

        [Parameter] public string TagColor { get; set; } = default!;

        [Parameter] public EventCallback<MouseEventArgs> HeaderClicked { get; set; }

        [Parameter] public RenderFragment? Payment { get; set; }

        [Parameter] public RenderFragment? Operators { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "list-group-item order-item");

            // 订单头
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "order-item-header");
            builder.AddAttribute(4, "style", "display:flex;justify-content: space-between;align-items: center;");
            // The whole header row takes the click, so tapping the bill number or the status tag
            // also raises HeaderClicked.
            builder.AddAttribute(5, "onclick", EventCallback.Factory.Create(this, HeaderClicked));
            builder.OpenElement(6, "span");
            builder.AddAttribute(7, "style", "font-size:14px; color:#333;");
            builder.AddContent(8, Model.BillNo);
            builder.CloseElement();
            builder.OpenElement(9, "span");
            builder.AddAttribute(10, "class", "order-status-tag");
            // TagColor colours both the text and the border, so the tag's outline always matches
            // its label.
            builder.AddAttribute(11, "style", $"color:{TagColor}; border:1px solid {TagColor}; border-radius:4px; font-size:12px; padding:0 4px;");
            builder.AddContent(12, Model.ShopOrderStatusName);
            builder.CloseElement();
            builder.CloseElement();

            // 商品图片
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "order-item-products");
            // Hidden overflow clips pictures that do not fit the row's width; the strip does not
            // scroll.
            builder.AddAttribute(15, "style", "display:flex;overflow-x:hidden;gap:8px;margin:12px 0;");
            // With null Details the empty picture strip is still rendered, so the layout keeps its
            // margin.
            if (Model.Details != null)
            {
                // Shows one picture per product, not per detail line. For example, lines with
                // ProdId 7, 7 and 9 give two pictures, and product 7 uses the first of its lines'
                // photos.
                foreach (var photo in Model.Details.GroupBy(d => d.ProdId).Select(g => g.First().PhotoPathUrl))
                {
                    builder.OpenElement(16, "img");
                    builder.AddAttribute(17, "src", ImageHelper.GetProductImage(photo));
                    builder.AddAttribute(18, "alt", string.Empty);
                    builder.AddAttribute(19, "width", "64");
                    builder.AddAttribute(20, "height", "64");
                    builder.CloseElement();
                }
            }
            builder.CloseElement();

            // 数量与金额
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "order-item-payment");
            builder.AddAttribute(23, "style", "text-align:right;");
            builder.OpenElement(24, "span");
            builder.AddAttribute(25, "style", "font-size:12px; color:#999; margin-right:8px;");
            // For example, ProductKindCount 2 and TotalQty 5 give "共2种5件".
            builder.AddContent(26, $"共{Model.ProductKindCount}种{Model.TotalQty}件");
            builder.CloseElement();
            builder.AddContent(27, Payment);
            builder.CloseElement();

            builder.AddContent(28, Operators);

            builder.CloseElement();
        }
    }
}
