/*
 * Waiting page for an account under review. The refresh button asks the account service for the
 * review status using the user id and token from the constructor. It runs the callback only when
 * the reply marks the account as a shop. The back button pops the modal.
 */
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Services;
using System;

namespace LanvoBex.ShopApp.Views;

public partial class UserUnreviewPage : ContentPage
{
    public static readonly BindableProperty BranchNameProperty = BindableProperty.Create(nameof(BranchName),
       typeof(string),
       typeof(UserUnreviewPage));

    private readonly string _token;
    private readonly long _userId;
    private readonly Action _reviewdCallback;
    private readonly IAccountService _service = ServiceLocator.GetService<IAccountService>();

    public UserUnreviewPage(long userId, string token, string branchName, Action reviewedCallback)
    {
        InitializeComponent();

        _token = token;
        _userId = userId;
        _reviewdCallback = reviewedCallback;
        BranchName = branchName;
    }

    public string BranchName
    {
        get => (string)GetValue(BranchNameProperty);
        set => SetValue(BranchNameProperty, value);
    }

    private async void HandleRefreshButtonClicked(object sender, EventArgs args)
    {
        // The check runs through AsyncLock under the fixed key "CheckReviewStatus", so repeated
        // taps share one lock name.
        await AsyncLock.TryAcquire("CheckReviewStatus", async () =>
        {
            var data = await _service.CheckReviewStatusAsync(_userId, _token).ConfigureAwait(true);
            // A null reply, or IsShop false or null, leaves the page unchanged so the user can
            // refresh again.
            if (data?.IsShop != true) return;
            _reviewdCallback?.Invoke();
        });
    }

    private void HandleGobackButtonClicked(object sender, EventArgs args)
    {
        NavigationHelper.PopModal();
    }
}
