/*
 * Popup page that shows the given product detail through its view model and closes when its close
 * control is clicked.
 */
using LanvoBex.ShopApp.Models.Sales;
using LanvoBex.ShopApp.ViewModels.Sales;
using Mopups.Services;

namespace LanvoBex.ShopApp.Views.Sales;
public partial class ProductArgumentPage
{
    public ProductArgumentPage(ProductDetailModel model)
    {
        InitializeComponent();
        // The page's view model receives the model passed in by the caller.
        ViewModel.DetailModel = model;

    }


    void CloseClicked(object sender, EventArgs e)
    {
        NavigationHelper.PopPopupAsync();
    }
}
