using CommunityToolkit.Maui.Core;

namespace LanvoBex.ShopApp.Views;

/// <summary>
/// 页面自行提供状态栏颜色和样式（App 在 Shell 导航后应用）
/// </summary>
public interface IHasStatusBarBehavior
{
    Color StatusBarColor { get; }

    StatusBarStyle StatusBarStyle { get; }
}
