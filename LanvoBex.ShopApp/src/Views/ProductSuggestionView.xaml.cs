/*
 * Builds the view, binds it to itself, and asks the shared suggestion provider to load once
 * loaded.
 */
using LanvoBex.Mobile.Core;

namespace LanvoBex.ShopApp.Views;

public partial class ProductSuggestionView
{
    public ProductSuggestionView()
    {
        InitializeComponent();
        BindingContext = this;

        Loaded += (sender, args) => ProductSuggestionProvider.Default.LoadAsync(false);
    }
}
