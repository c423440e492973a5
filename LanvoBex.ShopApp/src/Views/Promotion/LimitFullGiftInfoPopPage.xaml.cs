/*
 * Code-behind for a popup showing one full-gift promotion rule: the constructor wraps the given
 * rule in a view model used for binding, and the close button dismisses the popup.
 */
using LanvoBex.ShopApp.ViewModels.Promotion;
using LanvoBex.ShopApp.Data.Promotion;
namespace LanvoBex.ShopApp.Views.Promotion;

public partial class LimitFullGiftInfoPopPage
{
    public LimitFullGiftInfoPopPage(TimesAndRulesItemDto fullGiftRuleDto)
    {
        InitializeComponent();
        
        var viewModel = new LimitFullGiftInfoViewModel(fullGiftRuleDto);
        BindingContext = viewModel;
    }

    private void HandleCloseButtonClicked(object sender, EventArgs e)
    {
        NavigationHelper.PopPopup(true, null);
    }
}
