/*
 * Mutable holder of a page's current lifecycle stage, exposed through IPageLifecycle and set by
 * the owner wrapper.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace LanvoBex.Mobile.Framework.Lifecycle
{
    /// <summary>
    /// corresponding context to framework
    /// </summary>
    internal class InnerLifecycle:IPageLifecycle
    {
        public PageLifeCycleEvents CurrentLifeCycleEvents { get; set; }
    }
}
