/*
 * Product item view exposing a bindable ThemeColor, with the constructor loading its layout from
 * XAML.
 */
using Color = Microsoft.Maui.Graphics.Color;

namespace LanvoBex.ShopApp.Views.Promotion.SubViews;

public partial class PromotionalProductItemView
{
    #region 属性
    /// <summary>
    /// The default is null, so ThemeColor reads null until a binding or caller sets it.
    /// </summary>
    public static readonly BindableProperty ThemeColorProperty = BindableProperty.Create("ThemeColor", typeof(Color), typeof(PromotionalProductItemView), null, BindingMode.OneWay);
    /// <summary>
    /// 主题色
    /// </summary>
    public Color ThemeColor
    {
        get => (Color)GetValue(ThemeColorProperty);
        set => SetValue(ThemeColorProperty, value);
    }
    #endregion
    public PromotionalProductItemView()
    {
        InitializeComponent();
    }
}
