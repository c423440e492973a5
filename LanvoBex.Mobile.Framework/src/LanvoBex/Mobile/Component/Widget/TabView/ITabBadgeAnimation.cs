using LanvoBex.Mobile.Framework.Control.TabView;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Component.Widget.TabView
{
    /// <summary>
    /// TabViewItem动画
    /// </summary>
    public interface ITabBadgeAnimation
    {
        /// <summary>
        /// 显示动画
        /// </summary>
        /// <param name="badgeView"></param>
        /// <returns></returns>
        Task OnAppearing(TabBadgeView badgeView);

        /// <summary>
        /// 隐藏动画
        /// </summary>
        /// <param name="badgeView"></param>
        /// <returns></returns>
        Task OnDisappering(TabBadgeView badgeView);
    }
}
