/*
 * Holds the terms text for binding in Source. GobackCommand returns to the parent route.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp.ViewModels;

public class UserTermsViewModel : RouterViewModel
{
    public ICommand GobackCommand => new Command(() =>
    {
        GotoCommand.Execute("../");
    });

    private string _source;
    public string Source
    {
        get => _source;
        set => SetProperty(ref _source, value);
    }

}
