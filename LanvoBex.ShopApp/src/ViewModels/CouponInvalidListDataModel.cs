/*
 * Pages through received coupons for one filter, exposing a total count and a growing item list
 * for binding. The constructor builds the query condition and starts the count request;
 * LoadCommand then fetches successive pages, replacing the list on the first page and appending
 * afterwards. A one-slot semaphore and the HasMore flag keep loads from overlapping or continuing
 * past the end.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp.ViewModels;

public class CouponInvalidListDataModel : ObservableObject
{
    private readonly IPromotionService _service;
    private readonly SemaphoreSlim _semaphoreSlim = new(1);
    private int _count;

    public CouponInvalidListDataModel(string filter, IPromotionService service)
    {
        Condition = GenerateCondition(filter);
        _service = service;

        // Execute does not await the async command, so the constructor returns before Count is
        // set.
        CountCommand.Execute(null);
    }

    private bool HasMore { get; set; } = true;

    public ObservableRangeCollection<CouponItemDataModel> Items { get; } = new();

    public int Count
    {
        get => _count;
        set => SetProperty(ref _count, value);
    }

    private ReceivedCouponQueryDto Condition { get; }

    private int PageNumber { get; set; }

    private ICommand CountCommand => new AsyncRelayCommand(async () =>
    {
        await _service.GetReceivedCouponCountAsync(Condition).Subscribe(result => { Count = result; });
    });

    public ICommand LoadCommand => new AsyncRelayCommand(async () =>
    {
        // A load already in progress makes this call return rather than queue behind it.
        if (!HasMore || _semaphoreSlim.CurrentCount == 0) return;
        
        try
        {
            await _semaphoreSlim.WaitAsync();
            var page = PageNumber + 1;
            var pagination = QueryPaginate.New().Offset(page);
            var result = await _service.GetReceivedCouponAsync(Condition, pagination);
            var list = result.ProjectedAs<CouponItemDataModel>();
            if (PageNumber > 0)
                Items.AddRange(list);
            else
                Items.ReplaceRange(list);
            PageNumber = page;
            // An empty page ends paging: if page 3 returns zero items, HasMore becomes false and
            // later calls return at once.
            HasMore = result.Count > 0;
        }
        catch
        {
            // ignored
        }
        finally
        {
            _semaphoreSlim.Release();
        }
    });

    private static ReceivedCouponQueryDto GenerateCondition(string filter)
    {
        var condition = new ReceivedCouponQueryDto();

        // Any other filter, including null, adds no criteria to the condition.
        switch (filter)
        {
            case "used":
                condition.Statuses.Add(ShopApp.Common.ReceivedCouponStatus.Used);
                break;
            case "expired":
                condition.IsExpired = true;
                break;
        }

        return condition;
    }
}
