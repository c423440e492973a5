using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace LanvoBex.Mobile.Core;

/// <summary>
/// How a tap on a selectable item changes it: Single only selects, Multiple toggles.
/// </summary>
public enum SelectionMode
{
    Single,
    Multiple
}

/// <summary>
/// A list item wrapping Data with a selection flag. SelectCommand asks SelectableCheck (when set)
/// before selecting, then reports the new state to the select callback.
/// </summary>
public class SelectableItemModel<T> : ObservableObject
{
    private readonly Action<bool, T> _selectCallback;
    private bool _isSelected;

    public SelectableItemModel()
    {
        SelectCommand = new AsyncRelayCommand(SelectAsync);
    }

    public SelectableItemModel(T data, bool isSelected = false, Action<bool, T> selectCallback = null) : this()
    {
        Data = data;
        _isSelected = isSelected;
        _selectCallback = selectCallback;
    }

    public T Data { get; set; }

    public bool IsSelected
    {
        get => _isSelected;
        set => SetProperty(ref _isSelected, value);
    }

    public SelectionMode SelectionMode { get; set; } = SelectionMode.Single;

    public Func<T, Task<bool>> SelectableCheck { get; set; }

    public ICommand SelectCommand { get; }

    private async Task SelectAsync()
    {
        var selected = SelectionMode == SelectionMode.Multiple ? !IsSelected : true;
        if (selected == IsSelected)
            return;
        if (selected && SelectableCheck != null && !await SelectableCheck(Data))
            return;
        IsSelected = selected;
        _selectCallback?.Invoke(selected, Data);
    }
}
