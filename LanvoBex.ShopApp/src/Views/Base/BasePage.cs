using LanvoBex.Mobile.Framework.Pages;

namespace LanvoBex.ShopApp.Views.Base;

/// <summary>
/// 页面基类：带生命周期（LifecyclePage），供订阅随页面销毁而停止
/// </summary>
public class BasePage : LifecyclePage
{
}
