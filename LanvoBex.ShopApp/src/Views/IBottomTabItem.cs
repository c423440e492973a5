namespace LanvoBex.ShopApp.Views;

/// <summary>
/// 主页底部标签页的内容页，切换到该标签时被通知
/// </summary>
public interface IBottomTabItem
{
    void OnSelected();
}
