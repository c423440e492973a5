using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace LanvoBex.ShopApp.Blazor.Shared
{
    /// <summary>
    /// Round check box of a cart line. A click asks for the other state: through
    /// CheckStateChanged when the owner decides (the owner then passes the result back in
    /// IsChecked), otherwise it flips IsChecked itself and reports it through IsCheckedChanged.
    /// A disabled box ignores clicks.
    /// </summary>
    public class ProductCheckbox : ComponentBase
    {
        [Parameter] public bool IsChecked { get; set; }

        [Parameter] public EventCallback<bool> IsCheckedChanged { get; set; }

        [Parameter] public EventCallback<bool> CheckStateChanged { get; set; }

        [Parameter] public bool IsEnabled { get; set; } = true;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "img");
            builder.AddAttribute(1, "class", "flex-shrink-0 product-checkbox");
            builder.AddAttribute(2, "alt", IsChecked ? "checked" : "unchecked");
            builder.AddAttribute(3, "width", "22");
            builder.AddAttribute(4, "height", "22");
            builder.AddAttribute(5, "style", "align-self: center;" + (IsEnabled ? string.Empty : "opacity: 0.4;"));
            builder.AddAttribute(6, "src", IsChecked ? "/images/icon_checkbox_on.png" : "/images/icon_checkbox_off.png");
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClickAsync));
            builder.CloseElement();
        }

        private async Task OnClickAsync(MouseEventArgs args)
        {
            if (!IsEnabled)
            {
                return;
            }

            if (CheckStateChanged.HasDelegate)
            {
                await CheckStateChanged.InvokeAsync(!IsChecked);
                return;
            }

            IsChecked = !IsChecked;
            await IsCheckedChanged.InvokeAsync(IsChecked);
        }
    }
}
