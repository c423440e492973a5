/*
 * Drives OrderListViewModel through its commands and records every OrderSearchRequestMessage sent
 * on the default messenger. The first request carries the pending-shipment tab with the defaults:
 * no keyword, descending sort and source 0. The next carries keyword "SO-1", ascending sort and
 * source 1. After Reset, the last request is back to descending and source 0 but keeps the tab and
 * the keyword, and the filter view is closed.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data.Enums.Orders;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Tests.Framework;
using LanvoBex.ShopApp.ViewModels.Orders;

namespace LanvoBex.ShopApp.Tests.App.ViewModels;

/// <summary>
/// Order list by status, with search and sort (job: view the order list): what the page asks the
/// list component for.
/// </summary>
[Collection(FrameworkCollection.Name)]
public class OrderListViewModelTests
{
    [Fact]
    public void Tabs_keyword_sort_and_source_reach_the_list_and_reset_restores_the_defaults()
    {
        // The host is built only for the process-wide state it sets, such as the platform
        // application and WPlatform; the instance is not kept.
        _ = new FrameworkHost();
        var sent = new List<OrderSearchRequestMessage>();
        var recipient = new object();
        StrongReferenceMessenger.Default.Register<OrderSearchRequestMessage>(recipient, (_, m) => sent.Add(m));
        using var vm = new OrderListViewModel();
        try
        {
            Assert.Null(vm.SelectedStatus);
            vm.Filters.Single(f => f.Status == OrderStatus.PendingShipment).SelectCommand.Execute(null);

            vm.SearchText = "SO-1";
            vm.ToggleShowFilterViewCommand.Execute(null);
            vm.ChangeSortCommand.Execute("Ascending");
            vm.ChangeSourceCommand.Execute("1");
            vm.SearchCommand.Execute(null);

            vm.ResetCommand.Execute(null);
            vm.SearchCommand.Execute(null);

            // Five tabs, with the pending-shipment one third; it stays selected through Reset.
            Assert.Equal(new[] { false, false, true, false, false }, vm.Filters.Select(f => f.IsSelected));
            // Exactly three requests are expected, and the first one predates the keyword and the
            // sort change.
            Assert.Equal(3, sent.Count);
            Assert.Equal((OrderStatus.PendingShipment, (string)null, SortType.Descending, 0), (sent[0].Status, sent[0].Keyword, sent[0].Sort, sent[0].SourceSystemType));
            Assert.Equal((OrderStatus.PendingShipment, "SO-1", SortType.Ascending, 1), (sent[1].Status, sent[1].Keyword, sent[1].Sort, sent[1].SourceSystemType));
            Assert.Equal((OrderStatus.PendingShipment, "SO-1", SortType.Descending, 0), (sent[2].Status, sent[2].Keyword, sent[2].Sort, sent[2].SourceSystemType));
            Assert.False(vm.ShowFilterView);
        }
        finally
        {
            // Unregisters the recording handler from the shared messenger even when an assertion
            // fails.
            StrongReferenceMessenger.Default.UnregisterAll(recipient);
        }
    }
}
