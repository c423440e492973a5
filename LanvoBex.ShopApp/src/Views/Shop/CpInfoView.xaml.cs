/*
 * Exposes a bindable CpManageModel so the view's XAML content can bind to a model supplied by a
 * parent binding.
 */
using LanvoBex.ShopApp.Models.Shop.Cp;

namespace LanvoBex.ShopApp.Views.Shop;

public partial class CpInfoView : ContentView {

    public static readonly BindableProperty ModelProperty = BindableProperty.Create("Model", typeof(CpManageModel), typeof(FbInfoView), null, BindingMode.OneWay);

    public CpInfoView() {
        InitializeComponent();
    }

    /// <summary>
    /// Defaults to null until bound or set, so the view's bindings must tolerate a missing model.
    /// </summary>
    public CpManageModel Model {
        get => (CpManageModel)GetValue(ModelProperty);
        set => SetValue(ModelProperty, value);
    }
}
