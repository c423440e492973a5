/*
 * A product list item built on ProductItemView that adds a bindable add-to-cart command and its
 * parameter for the item's XAML to use.
 */
using System.Windows.Input;

namespace LanvoBex.ShopApp.Views;

/// <summary>
/// 多单位商品列表项：数量在加购弹窗里选择，列表项只提供加入购物车按钮
/// </summary>
public partial class ProductMultiItemView : ProductItemView
{
    /// <summary>
    /// One-way with a null default, so the command flows from the view model into the item, and
    /// with nothing bound the item has no command to run.
    /// </summary>
    public static readonly BindableProperty AddToCartCommandProperty = BindableProperty.Create(
        nameof(ProductMultiItemView.AddToCartCommand),
        typeof(ICommand),
        typeof(ProductMultiItemView),
        null,
        BindingMode.OneWay);

    public static readonly BindableProperty AddToCartCommandParameterProperty = BindableProperty.Create(
        nameof(ProductMultiItemView.AddToCartCommandParameter),
        typeof(object),
        typeof(ProductMultiItemView),
        null,
        BindingMode.OneWay);

    public ProductMultiItemView() => this.InitializeComponent();

    public ICommand AddToCartCommand
    {
        get => (ICommand)this.GetValue(ProductMultiItemView.AddToCartCommandProperty);
        set => this.SetValue(ProductMultiItemView.AddToCartCommandProperty, value);
    }

    public object AddToCartCommandParameter
    {
        get => this.GetValue(ProductMultiItemView.AddToCartCommandParameterProperty);
        set => this.SetValue(ProductMultiItemView.AddToCartCommandParameterProperty, value);
    }
}
