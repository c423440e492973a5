/*
 * A content view that loads its layout and exposes a bindable Items sequence of any element type.
 */
using System.Collections;

namespace LanvoBex.ShopApp.Views;

public partial class PromotionTagsView : ContentView
{
	public PromotionTagsView()
	{
		InitializeComponent();
	}

	public static readonly BindableProperty ItemsProperty =
		BindableProperty.Create(nameof(PromotionTagsView.Items), typeof(IEnumerable), typeof(PromotionTagsView));
	public IEnumerable Items
	{
		// Returns null until a value is set, since the property is registered without a default.
		get => (IEnumerable)GetValue(ItemsProperty);
		set => SetValue(ItemsProperty, value);
	}
}
