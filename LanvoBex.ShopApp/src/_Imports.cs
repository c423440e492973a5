/*
 * Defines an empty Blazor component whose render tree adds nothing, while its using directives
 * bring the component, forms, routing, web and JS interop namespaces into scope.
 */
using System.Net.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.JSInterop;
using LanvoBex.Mobile.Shared;
using LanvoBex.ShopApp;

namespace LanvoBex.ShopApp
{
    public class _Imports : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
        }
    }
}
