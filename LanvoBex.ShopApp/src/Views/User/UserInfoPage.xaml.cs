/*
 * A page tagged with the "UserInfo" shell route that builds its XAML-declared layout when
 * constructed.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using LanvoBex.ShopApp.ViewModels.User;
using LanvoBex.Mobile.Framework;

namespace LanvoBex.ShopApp.Views.User;

[ShellRoute("UserInfo")]
public partial class UserInfoPage : Base.ToolbarPage
{
    public UserInfoPage()
    {
        // Named XAML elements stay null until this call creates them.
        InitializeComponent();
    }
}
