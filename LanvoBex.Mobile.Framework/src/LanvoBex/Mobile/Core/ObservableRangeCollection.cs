/*
 * Adds, inserts, removes and replaces many items while raising far fewer change events than one
 * per item. Each range method first copies the input to a list. It then edits the inner Items list
 * directly, so the base class raises nothing on its own. Finally it raises the Count and indexer
 * notices and one CollectionChanged (one per item in Remove mode). CheckReentrancy runs before any
 * edit, as in the base class's own edit methods.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace LanvoBex.Mobile.Core;

/// <summary>
/// An ObservableCollection that adds, inserts, removes and replaces many items with one change
/// notification. Add and Remove name the added/removed items; Reset tells the view to reload.
/// </summary>
public class ObservableRangeCollection<T> : ObservableCollection<T>
{
    public void AddRange(IEnumerable<T> collection, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Add)
    {
        // Passing Count as the index appends at the end. For example, 3 items plus 2 new ones go
        // to positions 3 and 4, and one Add event carries start index 3.
        InsertRange(Count, collection, notificationMode);
    }

    public void InsertRange(int index, IEnumerable<T> collection, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Add)
    {
        // Only Add and Reset are allowed, because the event args built below fit only those two
        // actions.
        if (notificationMode != NotifyCollectionChangedAction.Add && notificationMode != NotifyCollectionChangedAction.Reset)
            throw new ArgumentException("Mode must be either Add or Reset for InsertRange.", nameof(notificationMode));
        ArgumentNullException.ThrowIfNull(collection);
        CheckReentrancy();

        // The input is read once, so a lazy query is not enumerated twice and the Add event names
        // exactly the inserted items.
        var items = collection.ToList();
        // Empty input changes nothing and raises no notification.
        if (items.Count == 0)
            return;
        for (var i = 0; i < items.Count; i++)
        {
            // An index outside 0..Count fails on the first insert, before anything has changed.
            Items.Insert(index + i, items[i]);
        }

        RaiseCountAndIndexerChanged();
        if (notificationMode == NotifyCollectionChangedAction.Reset)
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        else
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, items, index));
    }

    public void RemoveRange(IEnumerable<T> collection, NotifyCollectionChangedAction notificationMode = NotifyCollectionChangedAction.Reset)
    {
        if (notificationMode != NotifyCollectionChangedAction.Remove && notificationMode != NotifyCollectionChangedAction.Reset)
            throw new ArgumentException("Mode must be either Remove or Reset for RemoveRange.", nameof(notificationMode));
        ArgumentNullException.ThrowIfNull(collection);
        CheckReentrancy();

        // The items are copied first, so a query over this collection can be passed in.
        var items = collection.ToList();
        // In Reset mode, every removal happens first and then a single Reset is raised.
        if (notificationMode == NotifyCollectionChangedAction.Reset)
        {
            var removed = false;
            foreach (var item in items)
            {
                // Remove takes out only the first equal item, so an item listed twice removes two
                // copies. The |= keeps the flag true once any removal has succeeded.
                removed |= Items.Remove(item);
            }

            // When no item was found, no notification is raised.
            if (!removed)
                return;
            RaiseCountAndIndexerChanged();
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            return;
        }

        foreach (var item in items)
        {
            // The index is looked up at removal time. For example, removing b then c from [a,b,c]
            // raises Remove at index 1 twice, because c has moved to index 1.
            var index = Items.IndexOf(item);
            // Items not in the collection are skipped without an event.
            if (index < 0)
                continue;
            Items.RemoveAt(index);
            RaiseCountAndIndexerChanged();
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
        }
    }

    /// <summary>
    /// Clears the collection and adds the items, raising a single Reset.
    /// </summary>
    public void ReplaceRange(IEnumerable<T> collection)
    {
        ArgumentNullException.ThrowIfNull(collection);
        CheckReentrancy();

        var items = collection.ToList();
        // Clearing Items raises nothing, and a Reset follows even when both the collection and the
        // input are empty.
        Items.Clear();
        foreach (var item in items)
        {
            Items.Add(item);
        }

        RaiseCountAndIndexerChanged();
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    private void RaiseCountAndIndexerChanged()
    {
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
        // "Item[]" is the property name that bindings watch for indexer changes.
        OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
    }
}
