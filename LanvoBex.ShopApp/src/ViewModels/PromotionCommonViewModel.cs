namespace LanvoBex.ShopApp.ViewModels;

using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Services;

/// <summary>
/// Shared coupon badge. CouponCount is the number of the user's coupons; GotoCommand (from
/// RouterViewModel) opens the coupon pages it links to.
/// </summary>
public partial class PromotionCommonViewModel : RouterViewModel, ICommonViewModel
{
    public static PromotionCommonViewModel Default => Singleton.GetOrCreate<PromotionCommonViewModel>();

    private readonly Lazy<IPromotionService> _service = new(() => ServiceLocator.GetService<IPromotionService>());

    [ObservableProperty]
    private int _couponCount;

    public PromotionCommonViewModel()
    {
        // A coupon received anywhere changes the count.
        StrongReferenceMessenger.Default.SafeRegister<CouponReceivedMessage>(this, (_, _) => RefreshCommand.Execute(null));
    }

    public ICommand RefreshCommand => new AsyncRelayCommand(RefreshAsync);

    /// <summary>
    /// For a change of user: the old count is cleared before the new one is read.
    /// </summary>
    public void Reload()
    {
        CouponCount = 0;
        RefreshCommand.Execute(null);
    }

    /// <summary>
    /// The service answers 0 when the count cannot be read.
    /// </summary>
    private async Task RefreshAsync()
    {
        CouponCount = await _service.Value.GetUsableCouponCountAsync();
    }
}
