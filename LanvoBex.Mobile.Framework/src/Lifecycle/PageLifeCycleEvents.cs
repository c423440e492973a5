/*
 * Page lifecycle states; Pending is the default value 0.
 */
namespace LanvoBex.Mobile.Framework.Lifecycle
{
    /// <summary>
    /// 生命周期事件
    /// </summary>
    public enum PageLifeCycleEvents
    {
        Pending,
        Loaded,
        Appearing,
        Disappearing,
        UnLoaded
    }
}
