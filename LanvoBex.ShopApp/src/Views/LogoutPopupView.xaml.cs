using Mopups.Services;

namespace LanvoBex.ShopApp.Views;

/// <summary>
/// 退出登录弹出框。
/// </summary>
public partial class LogoutPopupView
{
    public static readonly BindableProperty TopProperty = BindableProperty.Create(
        nameof(Top),
        typeof(double),
        typeof(LogoutPopupView),
        0d,
        BindingMode.OneWay,
        propertyChanged: HandleTopValueChanged);

    public LogoutPopupView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 获取或设置距离顶部的边距。
    /// </summary>
    public double Top
    {
        get => (double)GetValue(TopProperty);
        set => SetValue(TopProperty, value);
    }

    private static void HandleTopValueChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var menu = (LogoutPopupView)bindable;
        // Only the top margin changes; the left, right and bottom margins keep what XAML set (10).
        // Example: Top = 56 gives Thickness(10, 56, 10, 10), pushing the card below a 56-unit bar.
        Thickness margin = menu.Content.Margin;
        menu.Content.Margin = new Thickness(margin.Left, (double)newValue, margin.Right, margin.Bottom);
    }

    /// <summary>
    /// Null until a button or the background is tapped.
    /// </summary>
    internal string Action { get; set; }

    private async void OnLogoutButtonClicked(object sender, EventArgs e)
    {
        this.Action = "logout";
        await MopupService.Instance.PopAsync(true);
    }

    private async void OnDeregisterButtonClicked(object sender, EventArgs e)
    {
        this.Action = "deregister";
        await MopupService.Instance.PopAsync(true);
    }

    /// <summary>
    /// Tapping outside clears Action to empty so the caller sees no choice. When the page sets
    /// CloseWhenBackgroundIsClicked, the built-in close pops it and this handler does not.
    /// </summary>
    private async void OnBackgroundClicked(object sender, EventArgs e)
    {
        this.Action = string.Empty;
        if (!CloseWhenBackgroundIsClicked)
        {
            await MopupService.Instance.PopAsync(true);
        }
    }
}
