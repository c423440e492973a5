/*
 * Popup page that shows a bundled HTML document from the Android assets in a web view, with a
 * close handler.
 */
using Mopups.Pages;

namespace LanvoBex.ShopApp.Views.User;

public partial class UserTermPopup : PopupPage
{
    public UserTermPopup(string fileName)
	{
        InitializeComponent();

        // The caller passes fileName without an extension, and ".html" is appended here.
        PdfViewer.Source = new UrlWebViewSource { Url = $"file:///android_asset/files/{fileName}.html" };
    }

    private void CloseClicked(object sender, EventArgs e)
    {
        // The pop is started without being awaited, so the handler returns before the popup
        // finishes closing.
        _ = NavigationHelper.PopPopupAsync();
    }
}
