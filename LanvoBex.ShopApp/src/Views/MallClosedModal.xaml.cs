/*
 * Modal page that a server check can close: the hardware back button is blocked, the refresh
 * button asks the server for the distributor mall status and pops the modal when it returns true,
 * and the go-back button runs whatever action the caller assigned.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp.Views;

public partial class MallClosedModal : ContentPage, IHasStatusBarBehavior
{
    /// <summary>
    /// Resolved on first use, in a thread-safe way.
    /// </summary>
    private readonly Lazy<IBaseDataService> _baseDataService =
        new Lazy<IBaseDataService>(() => ServiceLocator.GetService<IBaseDataService>(false), true);
    /// <summary>
    /// Single slot, so only one status check runs at a time.
    /// </summary>
    private readonly SemaphoreSlim _semaphoreSlim = new(1);

    public MallClosedModal()
    {
        InitializeComponent();
    }

    public Color StatusBarColor { get => Color.FromArgb("#fff0ed"); }
    public StatusBarStyle StatusBarStyle { get => StatusBarStyle.DarkContent; }

    public Action? GobackAction { get; set; }

    public Action? RefreshAction { get; set; }

    protected override bool OnBackButtonPressed()
    {
        // Returning true swallows the hardware back press.
        return true;
    }

    private async void HandleRefreshButtonClicked(object sender, EventArgs args)
    {
        // A click during a running check is dropped, not queued.
        if (_semaphoreSlim.CurrentCount == 0) return;
        try
        {
            await _semaphoreSlim.WaitAsync();
            //这里调用服务器接口校验商城是否处于可订货时间段
            var result = await _baseDataService.Value.CheckDistrbutorMallStatusAsync();
            // On false or on any exception the modal stays open.
            if (result)
            {
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    await NavigationHelper.PopModalAsync();
                });
            }
        }
        catch
        {
            // ignored
        }
        finally
        {
            _semaphoreSlim.Release();
        }
    }

    private void HandleGobackButtonClicked(object sender, EventArgs e)
    {
        // Does nothing when no action was assigned.
        GobackAction?.Invoke();
    }
}
