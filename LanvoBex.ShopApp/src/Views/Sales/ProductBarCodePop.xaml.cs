/*
 * Popup that passes a product barcode to its view model and pops a popup when its background is
 * tapped.
 */
using Mopups.Pages;
using Mopups.Services;

namespace LanvoBex.ShopApp.Views.Sales;

public partial class ProductBarCodePop : PopupPage
{
    public ProductBarCodePop(string barCode)
    {
        InitializeComponent();

        // Set after InitializeComponent has loaded the page.
        ViewModel.BarCode = barCode;
    }

    void OnBgClicked(object sender, TappedEventArgs e)
    {
        NavigationHelper.PopPopupAsync();
    }
}
