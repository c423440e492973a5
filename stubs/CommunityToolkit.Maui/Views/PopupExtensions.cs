// Stand-in for CommunityToolkit.Maui.Views.PopupExtensions: shows a popup over a page and waits
// until it is closed.
namespace CommunityToolkit.Maui.Views;

public static class PopupExtensions
{
    public static Task<object> ShowPopupAsync(this Page page, Popup popup)
    {
        ArgumentNullException.ThrowIfNull(page);
        ArgumentNullException.ThrowIfNull(popup);
        popup.Parent = page;
        return popup.Result;
    }
}
