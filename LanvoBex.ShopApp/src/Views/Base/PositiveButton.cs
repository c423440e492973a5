namespace LanvoBex.ShopApp.Views.Base;

/// <summary>
/// 标题栏右侧的确认按钮（ToolbarPage.PositiveView）
/// </summary>
public class PositiveButton : Button
{
}
