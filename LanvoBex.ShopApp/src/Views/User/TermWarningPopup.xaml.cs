/*
 * Warning popup that leaves the user two choices: quit the app, or return to the terms popup. The
 * back button is swallowed, so the popup cannot be dismissed any other way.
 */
using LanvoBex.ShopApp.Extensions;
using Microsoft.Maui.Controls.Compatibility;
using Mopups.Pages;

namespace LanvoBex.ShopApp.Views.User;

public partial class TermWarningPopup : PopupPage
{
	public TermWarningPopup()
	{
		InitializeComponent();
	}

    private void CloseAppClicked(object sender, EventArgs e)
    {
        //退出应用 
        Application.Current.ExitApp();
    }

    private async void CheckPolicy(object sender, EventArgs e)
    {
        // Closes this popup first, then opens a new TermPopup in its place without awaiting it.
        await NavigationHelper.PopPopupAsync();
        _ = NavigationHelper.PushPopupAsync(new TermPopup());
    }
    /// <summary>
    /// Returning true marks the back press as handled, which keeps the popup open.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        //原始的物理返回按钮回调
        return true;
    }
}
