/*
 * Backs a coupon popup in which clicking a coupon either claims it through the promotion service
 * or, if it is already granted, leads to a product route. Once Items holds coupons, AssignCallback
 * must run so that each item's click reaches ItemClickedCallbackAsync. The popup reports where to
 * go next only by setting CallbackAction before it invokes CloseAction, so whoever supplies
 * CloseAction reads CallbackAction after closing.
 */
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp.ViewModels;

public class CouponPopupViewModel : ViewmodelBase
{
    public ObservableRangeCollection<CouponItemDataModel> Items { get; } = new ObservableRangeCollection<CouponItemDataModel>();
    private readonly IPromotionService _service = ServiceLocator.GetService<IPromotionService>();
    private string _couponType = "normal";
    private AsyncRelayCommand? _gotoCouponPageCommand;

    public string CouponType
    {
        get => _couponType;
        set => SetProperty(ref _couponType, value);
    }

    public string? CallbackAction { get; set; }

    internal Action? CloseAction { get; set; }

    /// <summary>
    /// Items added after this call keep no click callback, so it has to run once the list is
    /// filled.
    /// </summary>
    internal void AssignCallback()
    {
        foreach (var item in Items)
        {
            item.CouponAction = ItemClickedCallbackAsync;
        }
    }

    private async Task ItemClickedCallbackAsync(CouponItemDataModel model)
    {
        if (model.Granted)
        {
            // A granted coupon is not claimed again; only the route with its id is stored and the
            // popup closes.
            CallbackAction = $"coupon/product?id={model.Id}"; // 已领取，跳转到
            CloseAction?.Invoke();
        }
        else
        {
            try
            {
                var remainCount = await _service.ReceiveCouponAsync(model.Id);
                // The UI changes are queued on the main thread, because the claim may finish on a
                // background thread.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // A positive remaining count leaves the coupon claimable. For example,
                    // remainCount 2 keeps Granted false and the toast mentions 2, while 0 marks it
                    // granted.
                    model.Granted = remainCount <= 0;
                    if (remainCount > 0)
                    {
                        Toast.Make($"领取成功，还可以领{remainCount}次").Show();
                    }
                    else
                    {
                        Toast.Make($"领取成功").Show();
                    }
                });
            }
            catch (Exception e)
            {
                // On failure only a toast is shown, built from the exception with a default
                // fallback, and Granted stays unchanged.
                await Toast.Make(e.GetPromptMessage("系统错误")).Show();
            }
        }
    }

    public IAsyncRelayCommand GotoCouponPageCommand => _gotoCouponPageCommand ??= new AsyncRelayCommand(GotoCouponPageAsync);

    private async Task GotoCouponPageAsync()
    {
        // For "new", the first item's id is used, so Items must hold at least one coupon. Any type
        // other than "new" or "normal" yields an empty route.
        CallbackAction = CouponType switch
        {
            "new" => $"coupon/product?id={Items[0].Id}",
            "normal" => "coupon/my",
            _ => string.Empty
        };
        CloseAction?.Invoke();
    }
}
