/*
 * Base for the main tab view models, each exposing its own refresh command.
 */
namespace LanvoBex.ShopApp.ViewModels;

using System.Windows.Input;
using LanvoBex.ShopApp.Messages;

public abstract class MainTabViewModel : RouterViewModel
{
    public abstract ICommand RefreshCommand { get; }
}
