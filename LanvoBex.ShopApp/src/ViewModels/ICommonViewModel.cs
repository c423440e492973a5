namespace LanvoBex.ShopApp.ViewModels;

using System.Windows.Input;

/// <summary>
/// A view model shared by many pages through its single Default instance, which pages refresh
/// after actions that change what it shows.
/// </summary>
public interface ICommonViewModel
{
    ICommand RefreshCommand { get; }
}
