/*
 * Exposes the page lifecycle event a page is currently in.
 */
namespace LanvoBex.Mobile.Framework.Lifecycle;

public interface IPageLifecycle
{
    PageLifeCycleEvents CurrentLifeCycleEvents { get; }
}
