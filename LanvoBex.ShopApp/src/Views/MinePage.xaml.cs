/*
 * Shows the account page, loads its view model on first load and again shortly after
 * authentication changes, and rotates the order message carousel every six seconds. The logout
 * button opens a popup placed just below the button's on-screen position. The popup's choice then
 * runs either the logout command or navigation to the deregister route.
 */
namespace LanvoBex.ShopApp.Views;

using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.ViewModels;

public partial class MinePage : ContentView
{
    private readonly MineViewModel _viewmodel;
    /// <summary>
    /// The popup is built on the first logout click and then reused.
    /// </summary>
    private readonly Lazy<LogoutPopupView> _popupView = new();

    /// <summary>
    /// Holds the popup's first top padding plus 24, so repeated clicks don't stack offsets onto an
    /// already moved padding.
    /// </summary>
    private double? _initialPopupTop;

    public MinePage()
    {
        this.InitializeComponent();
        this.OrderMessageCarousel.ItemTemplate = CreateTextItemTemplate();
        this._viewmodel = (MineViewModel)this.BindingContext;
        this.Loaded += this.OnLoaded;
        this.Loaded += this.RegisterMessages;
        this.Unloaded += this.OnUnloaded;
    }

    private void OnUnloaded(object? sender, EventArgs e)
    {
        // Clears every registration made in RegisterMessages, which runs again on each Loaded.
        StrongReferenceMessenger.Default.UnregisterAll(this);
    }

    private void RegisterMessages(object? sender, EventArgs e)
    {
        StrongReferenceMessenger.Default.Register<AuthenticationChangedMessage>(this, async (recipient, message) =>
        {
            await Task.Delay(300);
            this._viewmodel.Initialize();
        });
    }

    private void OnLoaded(object? sender, EventArgs e)
    {
        // Detached so that loading again doesn't start the timer a second time.
        this.Loaded -= this.OnLoaded;

        this._viewmodel.Initialize();

        this.Dispatcher.StartTimer(TimeSpan.FromSeconds(6), () =>
        {
            if (this._viewmodel.OrderPreviewModel.Messages.Count > 1)
            {
                // Advances and wraps: with 3 messages, position 2 goes back to 0.
                var nextPosition = this.OrderMessageCarousel.Position < this._viewmodel.OrderPreviewModel.Messages.Count - 1 ? this.OrderMessageCarousel.Position + 1 : 0;
                this.OrderMessageCarousel.ScrollTo(nextPosition);
            }
            // Returning true keeps the timer repeating.
            return true;
        });
    }

    private async void OnLogoutButtonClicked(object? sender, EventArgs e)
    {
        var backButton = sender as VisualElement;
        var screenCoords = GetScreenCoords(backButton);

        try
        {
            var popup = this._popupView.Value;
            this._initialPopupTop ??= popup.Padding.Top + 24;
            // Top padding is the base value plus the button's screen Y plus its height, which puts
            // the popup under the button.
            popup.Padding = new Thickness(popup.Padding.Left, this._initialPopupTop.Value + screenCoords.Y + backButton!.HeightRequest, popup.Padding.Right, popup.Padding.Bottom);

            // 請選擇要註銷身份還是切換帳號
            var action = await NavigationHelper.ShowPopupAsync(() => popup, p => p.Action);
            // Any other result, such as a dismissed popup, does nothing.
            switch (action)
            {
                case "logout":
                    this._viewmodel.LogoutCommand.Execute(null);
                    break;

                case "deregister":
                    this._viewmodel.GotoCommand.Execute("/deregister");
                    break;
            }
        }
        catch (Exception ex)
        {
            // Errors are tracked instead of rethrown, since this is an async void handler.
            ex.Track();
        }
    }

    /// 取得 View 的絕對位置
    public static Point GetScreenCoords(VisualElement view)
    {
        var y = 0.0;
        var location = new Point(view.X, view.Y);
        while (view.Parent is VisualElement parent)
        {
            if (parent is ScrollView scrollView)
                y = scrollView.ScrollY; // 因為會滾動，所以這個要減去
            location = location.Offset(parent.X, parent.Y);
            view = parent;
        }

        location.Y -= y;
        return location;
    }
}
