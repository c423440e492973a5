/*
 * Loads a paged list of claimable coupons and lets the user claim each one. LoadAsync asks for the
 * page after PageNumber, replaces Items for the first page and appends later pages, and points
 * each item's CouponAction at ReceiveCouponAsync. A one-slot semaphore lets only one load run at a
 * time. RefreshCommand cancels a running load, resets PageNumber and loads again. A successful
 * claim marks the item granted and broadcasts CouponReceivedMessage.
 */
using Acr.UserDialogs;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels;

/// <summary>
/// 优惠券-领取
/// </summary>
public class CouponReceiveViewModel : RouterViewModel
{
    private readonly IPromotionService _service = ServiceLocator.GetService<IPromotionService>();

    /// <summary>
    /// An initial count of 1 admits one LoadAsync at a time, and later calls wait their turn.
    /// </summary>
    private readonly SemaphoreSlim _semaphoreSlim = new(1);

    private bool _isRefreshing;

    public ObservableRangeCollection<CouponItemDataModel> Items { get; } = new ObservableRangeCollection<CouponItemDataModel>();

    public bool IsRefreshing
    {
        get => _isRefreshing;
        set => SetProperty(ref _isRefreshing, value);
    }

    /// <summary>
    /// Shared by every load. RefreshCommand cancels it, and LoadAsync resets it when each load
    /// ends.
    /// </summary>
    internal CancellationObject Cancellation { get; } = new CancellationObject(TimeSpan.FromMilliseconds(3000));

    /// <summary>
    /// Number of the last page loaded; 0 means nothing is loaded yet.
    /// </summary>
    private int PageNumber { get; set; }

    public ICommand RefreshCommand => new RelayCommand(() =>
    {
        // The refresh indicator is turned off at once and does not wait for the reload.
        IsRefreshing = false;
        // Cancelling first makes a load that holds the semaphore stop, so the fresh first-page
        // load can take its turn.
        Cancellation.Cancel();
        PageNumber = 0;
        LoadCommand.Execute(null);
    });

    public ICommand LoadCommand => new AsyncRelayCommand(LoadAsync);

    private async Task LoadAsync()
    {
        try
        {
            await _semaphoreSlim.WaitAsync();

            CouponQueryDto query = new CouponQueryDto
            {
                IsNeedStatistics = true
            };

            // For example, PageNumber 0 requests page 1 and replaces Items, while PageNumber 1
            // requests page 2 and appends.
            int page = PageNumber + 1;

            var results = (await _service.GetCouponsAsync(query, QueryPaginate.New().Offset(page), Cancellation.Token))
                .ProjectedAs<CouponItemDataModel>();

            results.ForEach(model =>
            {
                model.CouponAction = ReceiveCouponAsync;
            });

            if (PageNumber > 0)
            {
                Items.AddRange(results);
            }
            else
            {
                Items.ReplaceRange(results);
            }


            // Advanced only after a successful load, so a failed or cancelled load leaves it as it
            // was and the next load asks for the same page.
            PageNumber = page;
        }
        catch (TaskCanceledException)
        {

        }
        catch (OperationCanceledException)
        {

        }
        catch (Exception e)
        {
            e.Track();
        }
        finally
        {
            // Runs after every outcome (success, cancel or error), before the semaphore is
            // released.
            Cancellation.Reset();
            _semaphoreSlim.Release();
        }
    }


    /// <summary>
    /// 领取优惠券
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    private async Task ReceiveCouponAsync(CouponItemDataModel model)
    {
        // Clicks on a coupon already granted do nothing.
        if (model.Granted)
        {
            return;
        }

        try
        {
            UserDialogs.Instance.ShowLoading("请稍候...");

            await _service.ReceiveCouponAsync(model.Id);

            model.Granted = true;
            UserDialogs.Instance.HideLoading();
            // Sent only after a successful claim, so recipients can react to the new coupon.
            StrongReferenceMessenger.Default.Send<CouponReceivedMessage>();
        }
        catch (Exception exception)
        {
            exception.Track();
            // The loading dialog is hidden before the delay and the error toast, so the two do not
            // show together.
            UserDialogs.Instance.HideLoading();
            await Task.Delay(200);
            await Toast.Make(exception.GetPromptMessage("优惠券领取失败，请重试...")).Show();
        }
    }
}
