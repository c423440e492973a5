using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Control.TabView
{
    /// <summary>
    /// Tab 角标视图（ITabBadgeAnimation 的动画对象）
    /// </summary>
    public class TabBadgeView : TemplatedView
    {
    }
}
