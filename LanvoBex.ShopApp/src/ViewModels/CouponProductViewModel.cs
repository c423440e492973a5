/*
 * Holds the keyword, filter and coupon id for a page of products tied to one coupon. It turns each
 * search or filter change into a ProductSearchRequestMessage sent over the strong-reference
 * messenger, and whichever recipient handles that message runs the query. Initialize hooks filter
 * changes, and no search is sent until IsViewPrepared is true.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models;

namespace LanvoBex.ShopApp.ViewModels;

/// <summary>
/// 优惠券-可用商品
/// </summary>
public class CouponProductViewModel : RouterViewModel
{
    #region IntransientProperty

    public ProductFilterDataModel FilterModel { get; } = new ProductFilterDataModel();

    #endregion
    private string? _keyword;

    public string? Keyword
    {
        get => _keyword;
        set => SetProperty(ref _keyword, value);
    }

    public long CouponId { get; set; }

    /// <summary>
    /// Removing the handler first stops repeated Initialize calls from attaching it twice, which
    /// would send every search twice.
    /// </summary>
    internal void Initialize()
    {
        FilterModel.FilterChanged -= OnFilterChanged;
        FilterModel.FilterChanged += OnFilterChanged;
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        // Detaches the filter handler so a disposed view model no longer sends searches.
        FilterModel.FilterChanged -= OnFilterChanged;
    }

    private void OnFilterChanged(object? sender, EventArgs e)
    {
        SearchCommand.Execute(null);
    }

    internal bool IsViewPrepared { get; set; } = false;

    /// <summary>
    /// A new RelayCommand is built each time this property is read.
    /// </summary>
    public ICommand SearchCommand => new RelayCommand(Search);

    private void Search()
    {
        // Searches raised before the view is ready, such as filter changes during setup, are
        // dropped, not queued.
        if (!IsViewPrepared)
        {
            return;
        }

        ProductSearchRequestMessage searchRequestMessage = new ProductSearchRequestMessage
        {
            Keyword = Keyword,
            CouponId=CouponId,
            ExcludeOutOfStock = FilterModel.ExcludeOutOfStock,
            SortField = FilterModel.SortField,
            SortType = FilterModel.SortType,
            Sender = this
        };
        // The search itself is done by the list of this page (the one whose Owner this is).
        StrongReferenceMessenger.Default.Send(searchRequestMessage);
    }
}
