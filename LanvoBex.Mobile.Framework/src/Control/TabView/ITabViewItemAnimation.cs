using Microsoft.Maui.Controls;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.Control.TabView
{
    /// <summary>
    /// TabViewItem动画
    /// </summary>
    public interface ITabViewItemAnimation
    {
        /// <summary>
        /// 选中动画
        /// </summary>
        /// <param name="tabViewItem"></param>
        /// <returns></returns>
        Task OnSelected(View tabViewItem);

        /// <summary>
        /// 未选中动画
        /// </summary>
        /// <param name="tabViewItem"></param>
        /// <returns></returns>
        Task OnDeSelected(View tabViewItem);
    }
}
