/*
 * Checks that ObservableRangeCollection raises one CollectionChanged event per range call.
 * AddRange on [1] reports a single Add at index 1 with two items. RemoveRange and ReplaceRange
 * each report a single Reset, leaving 7, 8, 9.
 */
using System.Collections.Specialized;
using LanvoBex.Mobile.Core;

namespace LanvoBex.ShopApp.Tests.Framework;

/// <summary>
/// The pickers and lists fill ObservableRangeCollection in one go: one change event per range.
/// </summary>
public class RangeCollectionTests
{
    [Fact]
    public void Each_range_change_raises_a_single_event()
    {
        var items = new ObservableRangeCollection<int> { 1 };
        var events = new List<NotifyCollectionChangedEventArgs>();
        items.CollectionChanged += (_, e) => events.Add(e);

        items.AddRange(new[] { 2, 3 });
        // Removing 1 and 3 leaves only 2, which ReplaceRange then discards.
        items.RemoveRange(new[] { 1, 3 });
        items.ReplaceRange(new[] { 7, 8, 9 });

        Assert.Equal(new[] { 7, 8, 9 }, items);
        Assert.Collection(events,
            e => Assert.Equal((NotifyCollectionChangedAction.Add, 1, 2), (e.Action, e.NewStartingIndex, e.NewItems.Count)),
            e => Assert.Equal(NotifyCollectionChangedAction.Reset, e.Action),
            e => Assert.Equal(NotifyCollectionChangedAction.Reset, e.Action));
    }
}
