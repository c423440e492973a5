/*
 * Coupon popup code-behind that hands a product id and optional category ids to its view model,
 * refreshes it, and disposes it on disappearing.
 */
using LanvoBex.ShopApp.ViewModels.Sales;
namespace LanvoBex.ShopApp.Views.Sales;
public partial class PickUpCouponPopup
{
    public PickUpCouponPopup(long productId, params long[] categoryIds)
    {
        InitializeComponent();
        ViewModel.ProductId = productId;
        // An explicit null argument leaves CategoryIds null, not an empty list.
        ViewModel.CategoryIds = categoryIds?.ToList();
        ViewModel.Refresh();
    }

    protected override void OnDisappearing()
    {
        ViewModel.Dispose();
        base.OnDisappearing();
    }

    private void CloseClicked(object sender, EventArgs e) => NavigationHelper.PopPopupAsync(true, null);
}
