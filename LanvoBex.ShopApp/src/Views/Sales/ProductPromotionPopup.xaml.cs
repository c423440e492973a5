/*
 * Popup page that adds the caller's promotional activities to its view model at construction and
 * pops itself from the popup stack when closed.
 */
using LanvoBex.ShopApp.Models.Sales;
using Mopups.Pages;
using Mopups.Services;

namespace LanvoBex.ShopApp.Views.Sales;

public partial class ProductPromotionPopup : PopupPage
{
    public ProductPromotionPopup(List<PromotionalActivityModel> activities)
    {
        InitializeComponent();
        // A null list is skipped, so the popup still opens but adds no activities.
        if(activities!=null)
        {
            ViewModel.Activities.AddRange(activities);
        }
    }

   

    private void CloseClicked(object sender, EventArgs e)
    {
        NavigationHelper.PopPopupAsync();
    }
}
