// Stand-in for Mopups.Pages.PopupPage: a page shown over the current page by MopupService.
using Mopups.Animations;
using Mopups.Services;

namespace Mopups.Pages;

public class PopupPage : ContentPage
{
    public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
        BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

    public static readonly BindableProperty HasSystemPaddingProperty =
        BindableProperty.Create(nameof(HasSystemPadding), typeof(bool), typeof(PopupPage), true);

    public static readonly BindableProperty HasKeyboardOffsetProperty =
        BindableProperty.Create(nameof(HasKeyboardOffset), typeof(bool), typeof(PopupPage), true);

    public static readonly BindableProperty AnimationProperty =
        BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage), null);

    public event EventHandler BackgroundClicked;

    public bool CloseWhenBackgroundIsClicked
    {
        get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
        set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
    }

    public bool HasSystemPadding
    {
        get => (bool)GetValue(HasSystemPaddingProperty);
        set => SetValue(HasSystemPaddingProperty, value);
    }

    public bool HasKeyboardOffset
    {
        get => (bool)GetValue(HasKeyboardOffsetProperty);
        set => SetValue(HasKeyboardOffsetProperty, value);
    }

    public IPopupAnimation Animation
    {
        get => (IPopupAnimation)GetValue(AnimationProperty);
        set => SetValue(AnimationProperty, value);
    }

    /// <summary>What the platform calls when the dimmed background is tapped.</summary>
    public void SendBackgroundClick()
    {
        BackgroundClicked?.Invoke(this, EventArgs.Empty);
        if (CloseWhenBackgroundIsClicked)
        {
            ((MopupService)MopupService.Instance).RemovePageAsync(this, true);
        }
    }

    /// <summary>Called when the popup starts to appear.</summary>
    protected virtual Task OnAppearingAnimationBeginAsync() => Task.CompletedTask;

    /// <summary>
    /// Only the overridable hook runs, and nothing is animated whatever Animation holds; in Mopups
    /// the page's Animation is played as the popup appears.
    /// </summary>
    internal Task AppearingAnimationAsync() => OnAppearingAnimationBeginAsync();
}
