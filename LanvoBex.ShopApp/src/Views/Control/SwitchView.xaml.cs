/*
 * Border-based toggle whose tap handler flips a bool bindable property that binds two-way by
 * default.
 */
using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp.Views.Control;

public partial class SwitchView : Border
{
    public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SwitchView), default, BindingMode.TwoWay);


    public SwitchView()
	{
		InitializeComponent();
	}

    public bool IsOpen
    {
        get => (bool)GetValue(IsOpenProperty);
        set => SetValue(IsOpenProperty, value);
    }

    /// <summary>
    /// Inverts IsOpen per tap, so the two-way binding updates the source.
    /// </summary>
    private void Switched(object sender, TappedEventArgs e)
    {
        IsOpen = !IsOpen;
    }
}
