// Stand-in for Mopups.Interfaces.IPopupNavigation: the process-wide stack of popup pages.
using Mopups.Events;
using Mopups.Pages;

namespace Mopups.Interfaces;

public interface IPopupNavigation
{
    event EventHandler<PopupNavigationEventArgs> Popped;

    IReadOnlyList<PopupPage> PopupStack { get; }

    Task PushAsync(PopupPage page, bool animate = true);

    Task PopAsync(bool animate = true);
}
