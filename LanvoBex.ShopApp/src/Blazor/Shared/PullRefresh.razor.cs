/*
 * Adds a pull-to-refresh gesture, handled in JavaScript, to its child content. The component
 * renders only ChildContent. After the first render it passes a .NET object reference and
 * ElementId to the script's PullRefresh.Initialize, and the script later calls back into Refresh.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

namespace LanvoBex.ShopApp.Blazor.Shared
{
    public class PullRefresh : ComponentBase
    {
        [Parameter] public RenderFragment? ChildContent { get; set; }

        [Parameter] public EventCallback<bool> OnRefreshRequest { get; set; }= default!;


        [Inject] private IJSRuntime JSRuntime { get; set; } = default!;

        [Parameter] public string ElementId { get; set; } = "#app";
        private DotNetObjectReference<PullRefresh>? objectRef;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddContent(0, ChildContent);
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                 // Created only on the first render, so the script is initialized once for each
                 // component instance.
                 objectRef = DotNetObjectReference.Create(this);
                await JSRuntime.InvokeAsync<object>("PullRefresh.Initialize", objectRef, ElementId);
            }
        }

        /// <summary>通过js去调用的方法</summary>
        [JSInvokable]   
        public async Task Refresh()
        {
         // Forwards the script's callback to the parent, always passing true.
         await   OnRefreshRequest.InvokeAsync(true);
        }

    }
}
