/*
 * A popup with a bindable Title and Message that closes with true from its OK handler or false
 * from its Cancel handler, and that value is the result the caller gets back from showing it.
 */
using CommunityToolkit.Maui.Views;

namespace LanvoBex.ShopApp.Views.Common;

/// <summary>
/// 确认对话框：确定返回 true，取消返回 false
/// </summary>
public partial class Dialog : Popup
{
    /// <summary>
    /// Bindable so the XAML can bind the texts, and with no default both start null.
    /// </summary>
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(Dialog));

    public static readonly BindableProperty MessageProperty =
        BindableProperty.Create(nameof(Message), typeof(string), typeof(Dialog));

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    public Dialog()
    {
        InitializeComponent();
    }

    private void HandleOkButtonClicked(object sender, EventArgs e)
    {
        Close(true);
    }

    private void HandleCancelButtonClicked(object sender, EventArgs e)
    {
        Close(false);
    }
}
