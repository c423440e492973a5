/*
 * Exposes one Blazor parameter, IsShowing, which a parent component sets.
 */
using Microsoft.AspNetCore.Components;

namespace LanvoBex.ShopApp.Blazor
{
    public partial class EmptyView
    {
        [Parameter]
        public bool IsShowing { get; set; }
    }
}
