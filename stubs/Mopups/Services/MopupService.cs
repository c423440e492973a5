// Stand-in for Mopups.Services.MopupService: keeps the popup stack over the app's current page.
// A pushed popup joins the app's element tree (so it finds the app's resources), gets Appearing once
// it is in the app's window, and its appearing-animation hook; a popped one gets Disappearing and
// is announced by Popped.
using Mopups.Events;
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Services;

public class MopupService : IPopupNavigation
{
    static readonly Lazy<IPopupNavigation> _instance = new(() => new MopupService());

    readonly List<PopupPage> _popupStack = new();

    public static IPopupNavigation Instance => _instance.Value;

    public event EventHandler<PopupNavigationEventArgs> Popped;

    public IReadOnlyList<PopupPage> PopupStack
    {
        get
        {
            lock (_popupStack)
            {
                return _popupStack.ToArray();
            }
        }
    }

    public async Task PushAsync(PopupPage page, bool animate = true)
    {
        ArgumentNullException.ThrowIfNull(page);
        lock (_popupStack)
        {
            if (_popupStack.Contains(page))
            {
                throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
            }
            _popupStack.Add(page);
        }

        page.Parent = Application.Current?.Windows.FirstOrDefault()?.Page ?? Application.Current?.MainPage;
        // MAUI ignores Appearing while the window is not yet in the app (a push from Loaded as the
        // window is being created); the phone shows the popup once it is, and so it appears then.
        if (page.Window is { Parent: null } window)
        {
            window.ParentChanged += OnWindowAdded;
            void OnWindowAdded(object sender, EventArgs e)
            {
                window.ParentChanged -= OnWindowAdded;
                if (PopupStack.Contains(page))
                    page.SendAppearing();
            }
        }
        else
        {
            page.SendAppearing();
        }
        await page.AppearingAnimationAsync();
    }

    public Task PopAsync(bool animate = true)
    {
        PopupPage page;
        lock (_popupStack)
        {
            // Popping an empty stack (a background tap and a close button racing) does nothing.
            if (_popupStack.Count == 0)
            {
                return Task.CompletedTask;
            }
            page = _popupStack[^1];
        }
        return RemovePageAsync(page, animate);
    }

    internal Task RemovePageAsync(PopupPage page, bool animate)
    {
        lock (_popupStack)
        {
            if (!_popupStack.Remove(page))
            {
                return Task.CompletedTask;
            }
        }

        page.SendDisappearing();
        page.Parent = null;
        Popped?.Invoke(this, new PopupNavigationEventArgs(page));
        return Task.CompletedTask;
    }
}
