/*
 * Wraps a component page of type TPage in a read-only message, so receivers get the concrete page
 * instance.
 */
using Microsoft.AspNetCore.Components;

namespace LanvoBex.ShopApp.Messages
{
    /// <summary>
    /// BlazorWebView组件页面初始化消息
    /// </summary>
    /// <typeparam name="TPage">组件页面实例</typeparam>
    public class BlazorPageInitializedMessage<TPage>
        where TPage : ComponentBase
    {
        public BlazorPageInitializedMessage(TPage page) => Page = page;

        public TPage Page { get; }
    }
}
