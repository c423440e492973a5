/*
 * Shows a paged list of received coupons, filtered by the Type parameter, by loading pages from
 * IPromotionService and mapping them to item models. ReloadAsync resets paging and loads the first
 * page. ScrollLoadAsync loads the next page only after a first page exists and while no load is
 * running. LoadAsync runs on a background task, serialized by a one-slot semaphore and cancelled
 * through the shared cancellation object, and it sets Items, HasMore, PageNumber and the State
 * string that the view renders from.
 */
using AutoMapper;
using CommunityToolkit.Mvvm.Messaging;

using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Views;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using LanvoBex.ShopApp.Blazor.Shared;
using LanvoBex.ShopApp.Utils;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework.Helper;
using Microsoft.JSInterop;
using LanvoBex.Mobile.Framework;

namespace LanvoBex.ShopApp.Blazor;

public partial class CouponListComponent : IDisposable
{
    private bool disposedValue;
    /// <summary>
    /// These are the accepted values of Type; any other value sends a query with an empty status
    /// list and no expiry filter.
    /// </summary>
    internal const string TypeNormal = "normal";
    internal const string TypeUsed = "used";
    internal const string TypeExpired = "expired";

    protected override async Task OnInitializedAsync()
    {
        StrongReferenceMessenger.Default.Send(new BlazorPageInitializedMessage<CouponListComponent>(this));
        await base.OnInitializedAsync();
    }

    [Parameter]
    public string Type { get; set; }

    /// <summary>
    /// Only the first call acts. The finalizer path (disposing false) just sets the flag, because
    /// _cancellation is touched only when disposing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                _cancellation.Cancel();
                _cancellation.Dispose();
            }

            disposedValue = true;
        }
    }

    ~CouponListComponent()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    [Inject]
    private IJSRuntime JSRuntime { get; set; } = default!;

    [Inject]
    private IMapper Mapper { get; set; } = default!;

    [Inject]
    private IPromotionService Service { get; set; } = default!;

    /// <summary>
    /// Holds one of "empty", "loading", "more", "finished" or "error", and only ReloadAsync and
    /// LoadAsync set it.
    /// </summary>
    private string State { get; set; } = "empty";

    /// <summary>
    /// Allows one LoadAsync body at a time; ScrollLoadAsync reads CurrentCount to skip while a load
    /// holds it.
    /// </summary>
    private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);

    private readonly CancellationObject _cancellation = new(TimeSpan.FromMilliseconds(3000));

    private ObservableRangeCollection<CouponItemDataModel> Items { get; } = new();

    private bool HasMore { get; set; } = true;

    private int PageNumber { get; set; }

    public CouponType CouponType { get; set; }

    private async Task RefreshAsync()
    {
        await ReloadAsync();
    }

    public async Task ReloadAsync()
    {
        // Cancels a load still in flight so it cannot append an old page after the list is
        // cleared; Reset comes before the new Token is read.
        _cancellation.Cancel();
        Items.Clear();
        PageNumber = 0;
        State = "loading";
        HasMore = true;
        await InvokeAsync(StateHasChanged);
        _cancellation.Reset();
        await LoadAsync(true, _cancellation.Token);
    }

    protected virtual async Task ScrollLoadAsync(bool state)
    {
        // PageNumber 0 means no page has loaded yet, so scrolling waits for ReloadAsync to fetch
        // the first one.
        if (!HasMore || PageNumber == 0)
        {
            return;
        }

        if (_semaphoreSlim.CurrentCount == 0)
        {
            return;
        }

        _cancellation.Reset();
        await LoadAsync(true, _cancellation.Token);
    }

    #region Reload and ScrollLoad

    private async Task LoadAsync(bool needWait = true, CancellationToken cancellationToken = default)
    {
        if (!HasMore)
        {
            return;
        }

        var task = Task.Run(async () =>
        {
            // Records whether the wait succeeded, so finally releases the semaphore only when it
            // was actually taken and not when the wait was cancelled.
            var acquired = false;
            try
            {
                await _semaphoreSlim.WaitAsync(_cancellation.Token);
                acquired = true;
                State = "loading";
                // needWait adds a 500 ms pause. The token is checked again after it, so a
                // cancelled load stops before calling the service.
                if (needWait)
                {
                    await Task.Delay(500, cancellationToken);
                }

                cancellationToken.ThrowIfCancellationRequested();
                // The next page number is committed to PageNumber only at the end, so a cancelled
                // or failed load leaves it unchanged and the same page is requested next time.
                var pageNumber = PageNumber + 1;
                var req = new ReceivedCouponQueryDto
                {
                    Statuses = new()
                };
                switch (Type)
                {
                    case TypeNormal:
                        req.Statuses.Add(ReceivedCouponStatus.Valid);
                        // CouponType Normal adds no type filter; any other value restricts the
                        // query to that one type.
                        if (CouponType != CouponType.Normal)
                        {
                            req.Types = new()
                            {
                                CouponType
                            };
                        }
                        break;

                    case TypeUsed:
                        req.Statuses.Add(ReceivedCouponStatus.Used);
                        req.IsExpired = null;
                        break;

                    case TypeExpired:
                        req.IsExpired = true;
                        break;
                }
                var search = QueryPaginate.New().Offset(pageNumber);
                var result = await Service.GetReceivedCouponAsync(req, search, cancellationToken);

                cancellationToken.ThrowIfCancellationRequested();

                // Clearing on the first page, right before adding, makes the first page replace
                // whatever Items held.
                if (PageNumber == 0)
                {
                    await InvokeAsync(() => Items.Clear());
                }

                if (result?.Count > 0)
                {
                    var models = Mapper.Map<List<CouponItemDataModel>>(result);
                    await InvokeAsync(() => Items.AddRange(models));

                    // HasMore and State come from the total item count. With 20 items, 20 % 10 is
                    // 0, so HasMore stays true and State is "more". With 23 items there is a
                    // remainder, so the list is "finished".
                    HasMore = Items.Count switch
                    {
                        0 => false,
                        int count when count % 10 > 0 => false,
                        _ => true
                    };
                    State = Items.Count switch
                    {
                        0 => "empty",
                        int count when count % 10 > 0 => "finished",
                        _ => "more"
                    };
                }
                else
                {
                    // A null or empty result ends paging; State is "empty" only if nothing has
                    // loaded at all.
                    HasMore = false;
                    State = Items.Count switch
                    {
                        0 => "empty",
                        _ => "finished"
                    };
                }

                PageNumber = pageNumber;
            }
            catch (TaskCanceledException)
            {
                return;
            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (Exception ex)
            {
                // Other errors are reported through Track and shown as "error". PageNumber keeps
                // its value, so a later scroll retries the same page.
                State = "error";
                ex.Track();
            }
            finally
            {
                if (acquired)
                {
                    _semaphoreSlim.Release();
                }
            }
        }, cancellationToken);
        // Awaits the background task through the dispatcher, then renders the final State and
        // Items.
        await InvokeAsync(() => task);
        await InvokeAsync(StateHasChanged);
    }
    #endregion

    private async Task GotoInvalidCouponPageAsync(MouseEventArgs args)
    {
        await RouterHelper.GotoAsync("coupon/invalid");
    }

    private async Task GotoCouponProductPageAsync(long id)
    {
        // Only coupons in the "normal" list open the product page; used and expired items ignore
        // the tap.
        if (Type != TypeNormal)
        {
            return;
        }
        await RouterHelper.GotoAsync($"coupon/product?id={id}");
    }

    private async Task GotoCouponReceivePageAsync(MouseEventArgs args)
    {
        await RouterHelper.GotoAsync("coupon/receive");
    }
}
