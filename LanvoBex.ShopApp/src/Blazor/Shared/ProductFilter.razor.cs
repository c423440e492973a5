/*
 * Renders a filter bar with three buttons: sort by sales, sort by price, and an in-stock-only
 * toggle. Each sort button calls ChangeSort with its field name. ChangeSort updates the
 * component's own SortField and SortType and then raises SortChanged with both values. The toggle
 * flips ExcludeOutOfStock and raises ExcludeOutOfStockChanged. While the tree is built, GetColor
 * compares the current field and direction with each arrow in the icons, and that decides which
 * arrow is highlighted. The parameters double as local state, so the parent should keep the values
 * it receives through the callbacks.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using LanvoBex.ShopApp.Common;

namespace LanvoBex.ShopApp.Blazor.Shared
{
    public class ProductFilter : ComponentBase
    {
        /// <summary>
        /// Name of the active sort column. ChangeSort calls Equals on it, so it must be non-null
        /// before any sort button is clicked.
        /// </summary>
        [Parameter]
        public string SortField { get; set; }
        [Parameter]
        public SortType SortType { get; set; }
        [Parameter]
        public bool ExcludeOutOfStock { get; set; }

        /// <summary>
        /// Raised with the new field and direction after every sort change. It is not raised when
        /// the active sales button is clicked again.
        /// </summary>
        [Parameter]
        public EventCallback<Tuple<string, SortType>> SortChanged { get; set; }
        [Parameter]
        public EventCallback<bool> ExcludeOutOfStockChanged { get; set; }

        /// <summary>
        /// Each sequence number is a literal fixed to its call site so the renderer can match
        /// frames between renders. Renumbering them or computing them at run time would break that
        /// diffing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "row mt-2 mb-2");

            // Sort by sales
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "col-3 text-center");
            builder.OpenElement(4, "button");
            builder.AddAttribute(5, "class", "product-filter-button");
            // Passing this as the receiver makes the component re-render after ChangeSort
            // completes, so the arrow colours refresh.
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeSort("sales")));
            builder.AddMarkupContent(7, "<span>销量</span>\r\n            ");
            builder.OpenElement(8, "svg");
            builder.AddAttribute(9, "style", "margin-left: 4px;");
            builder.AddAttribute(10, "width", "6px");
            builder.AddAttribute(11, "height", "4px");
            builder.AddAttribute(12, "viewBox", "0 0 6 4");
            builder.AddAttribute(13, "version", "1.1");
            builder.AddAttribute(14, "xmlns", "http://www.w3.org/2000/svg");
            builder.AddAttribute(15, "xmlns:xlink", "http://www.w3.org/1999/xlink");
            builder.OpenElement(16, "g");
            builder.AddAttribute(17, "stroke", "none");
            builder.AddAttribute(18, "stroke-width", "1");
            builder.AddAttribute(19, "fill", "none");
            builder.AddAttribute(20, "fill-rule", "evenodd");
            builder.OpenElement(21, "g");
            builder.AddAttribute(22, "transform", "translate(-65.000000, -959.000000)");
            // The single sales arrow is lit only when sales is active in DESC. Clicks in this
            // component only ever put sales into DESC, because the first click sets DESC and a
            // repeated click returns early.
            builder.AddAttribute(23, "fill", GetColor("sales", SortType.DESC));
            builder.AddMarkupContent(24, "<path d=\"M68.7071068,959.707107 L70.7196699,961.71967 C71.0125631,962.012563 71.0125631,962.487437 70.7196699,962.78033 C70.5790176,962.920982 70.3882522,963 70.1893398,963 L65.8106602,963 C65.3964466,963 65.0606602,962.664214 65.0606602,962.25 C65.0606602,962.051088 65.1396778,961.860322 65.2803301,961.71967 L67.2928932,959.707107 C67.6834175,959.316582 68.3165825,959.316582 68.7071068,959.707107 Z\" transform=\"translate(68.000000, 961.000000) scale(1, -1) translate(-68.000000, -961.000000) \"></path>");
            builder.CloseElement(); // g
            builder.CloseElement(); // g
            builder.CloseElement(); // svg
            builder.CloseElement(); // button
            builder.CloseElement(); // div
            // Literal whitespace between the columns, kept as markup so the spacing between the
            // inline buttons matches the template.
            builder.AddMarkupContent(25, "\r\n\r\n    ");

            // Sort by price
            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "col-3");
            builder.OpenElement(28, "button");
            builder.AddAttribute(29, "class", "product-filter-button");
            // Same handler pattern as the sales button, with the field name "price".
            builder.AddAttribute(30, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeSort("price")));
            builder.AddMarkupContent(31, "<span>价格</span>\r\n            ");
            builder.OpenElement(32, "svg");
            builder.AddAttribute(33, "style", "margin-left: 4px;");
            builder.AddAttribute(34, "width", "6px");
            builder.AddAttribute(35, "height", "10px");
            builder.AddAttribute(36, "viewBox", "0 0 6 10");
            builder.AddAttribute(37, "version", "1.1");
            builder.AddAttribute(38, "xmlns", "http://www.w3.org/2000/svg");
            builder.AddAttribute(39, "xmlns:xlink", "http://www.w3.org/1999/xlink");
            builder.OpenElement(40, "g");
            builder.AddAttribute(41, "stroke", "none");
            builder.AddAttribute(42, "stroke-width", "1");
            builder.AddAttribute(43, "fill", "none");
            builder.AddAttribute(44, "fill-rule", "evenodd");
            builder.OpenElement(45, "g");
            builder.AddAttribute(46, "transform", "translate(-140.000000, -957.000000)");
            builder.OpenElement(47, "g");
            builder.AddAttribute(48, "transform", "translate(140.000000, 957.000000)");
            builder.OpenElement(49, "path");
            builder.AddAttribute(50, "d", "M3.53033009,0.530330086 L5.14644661,2.14644661 C5.34170876,2.34170876 5.34170876,2.65829124 5.14644661,2.85355339 C5.05267842,2.94732158 4.92550146,3 4.79289322,3 L1.20710678,3 C0.930964406,3 0.707106781,2.77614237 0.707106781,2.5 C0.707106781,2.36739176 0.759785201,2.2402148 0.853553391,2.14644661 L2.46966991,0.530330086 C2.76256313,0.237436867 3.23743687,0.237436867 3.53033009,0.530330086 Z");
            // The upper path is lit when price is active in ASC.
            builder.AddAttribute(51, "fill", GetColor("price", SortType.ASC));
            builder.CloseElement(); // path
            builder.AddMarkupContent(52, "\r\n                            ");
            builder.OpenElement(53, "path");
            builder.AddAttribute(54, "d", "M3.53033009,7.53033009 L5.14644661,9.14644661 C5.34170876,9.34170876 5.34170876,9.65829124 5.14644661,9.85355339 C5.05267842,9.94732158 4.92550146,10 4.79289322,10 L1.20710678,10 C0.930964406,10 0.707106781,9.77614237 0.707106781,9.5 C0.707106781,9.36739176 0.759785201,9.2402148 0.853553391,9.14644661 L2.46966991,7.53033009 C2.76256313,7.23743687 3.23743687,7.23743687 3.53033009,7.53033009 Z");
            // The lower path is lit when price is active in DESC.
            builder.AddAttribute(55, "fill", GetColor("price", SortType.DESC));
            // This transform flips the lower path vertically about its centre (3, 8.5), so it
            // mirrors the upper one and the two arrows point in opposite directions.
            builder.AddAttribute(56, "transform", "translate(3.000000, 8.500000) scale(1, -1) translate(-3.000000, -8.500000) ");
            builder.CloseElement(); // path
            builder.CloseElement(); // g
            builder.CloseElement(); // g
            builder.CloseElement(); // g
            builder.CloseElement(); // svg
            builder.CloseElement(); // button
            builder.CloseElement(); // div
            builder.AddMarkupContent(57, "\r\n\r\n    ");

            // In-stock only toggle
            builder.OpenElement(58, "div");
            builder.AddAttribute(59, "class", "col-6");
            builder.OpenElement(60, "button");
            builder.AddAttribute(61, "class", "product-filter-button");
            // The method group matches the EventCallback factory overload that takes a
            // MouseEventArgs handler returning a Task.
            builder.AddAttribute(62, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleExcludeOutOfStock));
            // The icon follows the current flag. Each branch has its own sequence number, so the
            // diff treats them as separate frames.
            if (ExcludeOutOfStock)
            {
                builder.AddMarkupContent(63, "<svg width=\"16px\" height=\"16px\" viewBox=\"0 0 48 48\" version=\"1.1\" xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\"><g stroke=\"none\" stroke-width=\"1\" fill=\"none\" fill-rule=\"evenodd\"><path d=\"M23.9998196,0 C37.2550829,0 48,10.7452778 48,24.0001804 C48,37.2550829 37.2547222,48 23.9998196,48 C10.7449171,48 0,37.2547222 0,23.9998196 C0,10.7449171 10.7449171,0 23.9998196,0 Z M38.2093882,14.1207467 C37.8356809,14.0963877 37.4676079,14.2215129 37.1861729,14.4685853 L37.1861729,14.4685853 L19.290485,27.1692009 L10.9628316,20.268214 C10.4595358,19.6777545 9.57407355,19.6040866 8.98012357,20.1032584 C8.3861736,20.6024301 8.30634137,21.4873579 8.80136497,22.0847696 L8.80136497,22.0847696 L18.056959,34.5999414 C18.3012509,34.8905998 18.652323,35.0706049 19.0309208,35.0993205 C19.4095186,35.1280361 19.783724,35.0030413 20.0690604,34.7525537 L20.0690604,34.7525537 L39.048909,16.5903655 C39.6346729,16.0761108 39.6928151,15.1844352 39.1787918,14.5984682 C38.9318112,14.3169526 38.5830954,14.1451056 38.2093882,14.1207467 Z\" id=\"Combined-Shape\" fill=\"#FF6548\" fill-rule=\"nonzero\"></path></g></svg>");
            }
            else
            {
                builder.AddMarkupContent(64, "<svg version=\"1.1\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" width=\"16px\" height=\"16px\" xmlns=\"http://www.w3.org/2000/svg\"><g transform=\"matrix(1 0 0 1 -707 -290 )\"><path d=\"M 715 290  C 719.48 290  723 293.52  723 298  C 723 302.48  719.48 306  715 306  C 710.52 306  707 302.48  707 298  C 707 293.52  710.52 290  715 290  Z \" fill-rule=\"nonzero\" fill=\"#ffffff\" stroke=\"none\"></path>\r\n                        <path d=\"M 715 290.5  C 719.2 290.5  722.5 293.8  722.5 298  C 722.5 302.2  719.2 305.5  715 305.5  C 710.8 305.5  707.5 302.2  707.5 298  C 707.5 293.8  710.8 290.5  715 290.5  Z \" stroke-width=\"1\" stroke=\"#cccccc\" fill=\"none\"></path></g></svg>");
            }
            builder.AddMarkupContent(65, "<span>&nbsp;仅显示有货</span>");
            builder.CloseElement(); // button
            builder.CloseElement(); // div

            builder.CloseElement(); // div.row
        }

        /// <summary>
        /// Example: with SortField "sales", clicking price sets "price" and DESC and raises the
        /// event. Clicking price again turns DESC into NONE. A further click increments NONE to the
        /// next SortType member, so the cycle depends on the numeric order in which the enum
        /// declares its members.
        /// </summary>
        private async Task ChangeSort(string args)
        {
            // The field switch ignores case. Any new field therefore starts in DESC regardless of
            // the previous direction.
            if (!SortField.Equals(args, StringComparison.OrdinalIgnoreCase))
            {
                SortField = args;
                SortType = SortType.DESC;
            }
            else
            {
                // Sales has only the one direction. A repeated click returns before the event, so
                // the parent is not notified and nothing changes.
                if (SortField.Equals("sales"))
                    return;
                if (SortType == SortType.DESC)
                    SortType = SortType.NONE;
                else
                    SortType++;
            }

            // The local properties are already updated at this point, so the re-render highlights
            // the new arrow even before the parent passes the values back.
            await SortChanged.InvokeAsync(Tuple.Create(SortField, SortType));
        }

        private async Task ToggleExcludeOutOfStock(MouseEventArgs args)
        {
            // The flag is flipped locally before the parent is told, so the icon swaps on the
            // re-render that follows this handler.
            ExcludeOutOfStock = !ExcludeOutOfStock;
            await ExcludeOutOfStockChanged.InvokeAsync(ExcludeOutOfStock);
        }

        /// <summary>
        /// Returns the active orange only when both the field and the direction match exactly;
        /// every other arrow gets grey. Unlike ChangeSort, the field comparison here is
        /// case-sensitive. Example: with SortField "price" and SortType ASC, GetColor("price", ASC)
        /// returns "#FF6C01", while GetColor("price", DESC) and GetColor("sales", DESC) return
        /// "#CCCCCC".
        /// </summary>
        private string GetColor(string field, SortType type)
        {
            if (!string.Equals(SortField, field) || (SortType != type))
                return "#CCCCCC";

            return "#FF6C01";
        }
    }
}
