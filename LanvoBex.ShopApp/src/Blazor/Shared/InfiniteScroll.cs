using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;

namespace LanvoBex.ShopApp.Blazor.Shared
{
    /// <summary>
    /// Renders its child content and reports, through ObservableTargetReached, each time the
    /// element with id ObserverTargetId scrolls into view. The watching is done by the script
    /// "InfiniteScroll.Initialize", which calls back into TargetReached.
    /// </summary>
    public class InfiniteScroll : ComponentBase, IDisposable
    {
        [Parameter] public RenderFragment? ChildContent { get; set; }

        /// <summary>
        /// The id (without "#") of the element at the end of the list.
        /// </summary>
        [Parameter] public string ObserverTargetId { get; set; } = default!;

        [Parameter] public EventCallback<bool> ObservableTargetReached { get; set; }

        [Inject] private IJSRuntime JSRuntime { get; set; } = default!;

        private DotNetObjectReference<InfiniteScroll>? objectRef;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddContent(0, ChildContent);
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                objectRef = DotNetObjectReference.Create(this);
                await JSRuntime.InvokeAsync<object>("InfiniteScroll.Initialize", objectRef, ObserverTargetId);
            }
        }

        /// <summary>通过js去调用的方法</summary>
        [JSInvokable]
        public async Task TargetReached()
        {
            await ObservableTargetReached.InvokeAsync(true);
        }

        public void Dispose()
        {
            objectRef?.Dispose();
        }
    }
}
