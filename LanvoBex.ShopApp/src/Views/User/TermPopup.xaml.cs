/*
 * Shows a terms-of-use popup that the user must accept or deny. While the popup is visible it
 * listens for CheckAgreementMessage and opens the named document in another popup. Accepting saves
 * the agreement, broadcasts AgreeTermMessage and closes the popup; denying closes it and shows a
 * warning popup.
 */
using Mopups.Pages;
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Messages;

namespace LanvoBex.ShopApp.Views.User;
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TermPopup : PopupPage
{
	public TermPopup()
	{
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // Paired with UnregisterAll in OnDisappearing, since the strong-reference messenger would
        // otherwise keep this page alive.
        StrongReferenceMessenger.Default.Register<CheckAgreementMessage>(this, (obj, message) =>
        {
            ShowPdf(message.FileName);
        });
    }
    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        StrongReferenceMessenger.Default.UnregisterAll(this);
    }
    private void ShowPdf(string fileName)
    {
        NavigationHelper
         .PushPopupAsync(new UserTermPopup(fileName));
    }

    private async void DenyClicked(object sender, EventArgs e)
    {
        // 处理拒绝同意按钮的点击事件
        await NavigationHelper.PopPopupAsync(false);
        NavigationHelper.PushPopupAsync(new TermWarningPopup(), false);
    }
    private void AllowClicked(object sender, EventArgs e)
    {
        // Saved before the message is sent, so handlers already see the flag set.
        PreferenceService.Persistent.IsAgreeTerm = true;
        // 处理同意按钮的点击事件
        StrongReferenceMessenger.Default.Send(new AgreeTermMessage(true));
        NavigationHelper.PopPopupAsync(true);
    }
    protected override bool OnBackButtonPressed()
    {
        // Returning true consumes the back press, so only the two buttons close this popup.
        return true;
    }
}
