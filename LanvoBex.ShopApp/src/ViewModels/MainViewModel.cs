/*
 * Hosts the main tab bar: it switches tabs on MainTabChangeRequestMessage and forwards refresh to
 * the current tab's view model, which TabViewModelDelegate supplies for an index.
 */
namespace LanvoBex.ShopApp.ViewModels;

using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Models.Sales;
using Microsoft.Maui.ApplicationModel;

public class MainViewModel : ViewmodelBase
{
    private int _currentTabIndex;

    public int CurrentTabIndex
    {
        get => _currentTabIndex;
        set => SetProperty(ref _currentTabIndex, value);
    }

    public Func<int, MainTabViewModel> TabViewModelDelegate { get; set; }

    public MainViewModel()
    {
        StrongReferenceMessenger.Default.Register<MainTabChangeRequestMessage>(
            this, (_, message) =>
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Only indexes 0 through 3 are accepted, and a request for the tab already shown
                // does nothing, so NextAction is skipped in that case too.
                if (message.Index >= 0 && message.Index <= 3 && CurrentTabIndex != message.Index)
                {
                    CurrentTabIndex = message.Index;
                    if (message.NextAction != null)
                    {
                        var vm = TabViewModelDelegate?.Invoke(CurrentTabIndex);
                        message.NextAction(vm);
                    }
                }
            });
        });

        ProductStockRunningModel.Instance.ForceRefreshStockVisibilityIfLoginAsync();
    }

    public ICommand RefreshCommand => new RelayCommand<string>(args =>
    {
        // With no delegate set, or a null view model for the index, the refresh does nothing.
        var vm = TabViewModelDelegate?.Invoke(CurrentTabIndex);
        vm?.RefreshCommand?.Execute(null);
    });
}
