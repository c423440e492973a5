/*
 * Shows how many received coupons are used and how many are expired, across two tabs, and asks
 * listeners to search for the selected tab's coupon type. Initialize raises a search for the first
 * tab and then fetches both counts at the same time; ChangeTabCommand switches the tab and raises
 * a search for its type.
 */
namespace LanvoBex.ShopApp.ViewModels;

using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Services;

public class CouponInvalidListViewModel : RouterViewModel
{
    /// <summary>
    /// Indexed by CurrentTabIndex, so tab 0 searches "used" and tab 1 searches "expired"; any other
    /// index throws.
    /// </summary>
    private static readonly string[] Types = { "used", "expired" };

    private readonly IPromotionService _service =
        ServiceLocator.GetService<IPromotionService>();

    private int _currentTabIndex;

    private int _expiredCount;
    private int _usedCount;

    public event EventHandler<EventArgs<string>> SearchRequested;

    public int CurrentTabIndex
    {
        get => _currentTabIndex;
        set => SetProperty(ref _currentTabIndex, value);
    }

    public int ExpiredCount
    {
        get => _expiredCount;
        set => SetProperty(ref _expiredCount, value);
    }

    public int UsedCount
    {
        get => _usedCount;
        set => SetProperty(ref _usedCount, value);
    }

    public ICommand ChangeTabCommand =>
        new RelayCommand<string>(
            args =>
            {
                // The command parameter is the tab index as text, so "1" selects "expired"; a
                // non-numeric argument makes int.Parse throw.
                CurrentTabIndex = int.Parse(args);
                SearchRequested?.Invoke(this, new(Types[CurrentTabIndex]));
            });


    internal async void Initialize()
    {
        SearchRequested?.Invoke(this, new(Types[0]));
        // Captured before the awaits so both continuations set the bound counts on the calling
        // context; a failed or cancelled count leaves the previous value unchanged.
        var scheduler = TaskScheduler.FromCurrentSynchronizationContext();

        await Task.WhenAll(
            _service.GetReceivedCouponCountAsync(new ReceivedCouponQueryDto
            {
                IsExpired = null, Statuses = new List<ReceivedCouponStatus> { ReceivedCouponStatus.Used }
            })
                .ContinueWith(task =>
                {
                    if (task.Status == TaskStatus.RanToCompletion) UsedCount = task.Result;
                }, scheduler),
            _service.GetReceivedCouponCountAsync(new ReceivedCouponQueryDto { IsExpired = true })
                .ContinueWith(task =>
                {
                    if (task.Status == TaskStatus.RanToCompletion) ExpiredCount = task.Result;
                }, scheduler)
        );
    }
}
