/*
 * Bindable activity entry: the toolkit generates a change-notifying IsSelected property, while
 * Name, Id and the selection command are plain properties.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvoBex.ShopApp.Models.Promotion;

public partial class ActivityItemDataModel : ObservableObject, IModel
{
    [ObservableProperty] private bool isSelected;

    public string Name { get; set; }

    public long Id { get; set; }
    public ICommand ActivitySelectedCommand { get; set; }
}
