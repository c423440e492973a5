/*
 * Popup that carries a bindable message string and dismisses itself when the OK click handler
 * runs.
 */
using CommunityToolkit.Maui.Views;

namespace LanvoBex.ShopApp.Views.Common;

public partial class BarcodeScanAlert : Popup
{
    /// <summary>
    /// No default value is given, so Message reads null until set.
    /// </summary>
    public static readonly BindableProperty MessageProperty =
    BindableProperty.Create(nameof(Message), typeof(string), typeof(BarcodeScanAlert));

    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    public BarcodeScanAlert()
    {
        InitializeComponent();
    }

    private void HandleOkButtonClicked(object sender, EventArgs e)
    {
        Close();
    }

}
