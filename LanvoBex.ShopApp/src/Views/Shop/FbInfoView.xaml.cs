/*
 * Hosts a content view whose FbManageModel is exposed as the bindable Model property, so parent
 * XAML can bind it.
 */
using LanvoBex.ShopApp.Models.Shop.Fb;

namespace LanvoBex.ShopApp.Views.Shop;

public partial class FbInfoView : ContentView
{
    /// <summary>
    /// No default value or change callback, so Model is null until bound.
    /// </summary>
    public static readonly BindableProperty ModelProperty = BindableProperty.Create(nameof(Model), typeof(FbManageModel), typeof(FbInfoView));
    public FbManageModel Model
    {
        get => (FbManageModel)GetValue(ModelProperty);
        set => SetValue(ModelProperty, value);
    }
    public FbInfoView()
	{
		InitializeComponent();
    }

    private void RegionItemClicked(object sender, TappedEventArgs e)
    {
 
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
    }

    private void LocationItemClicked(object sender, EventArgs e)
    {
 
    }
}
