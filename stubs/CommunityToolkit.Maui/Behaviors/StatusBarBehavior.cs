// Stand-in for CommunityToolkit.Maui.Behaviors.StatusBarBehavior. It holds the colour and icon style
// that a page asks of the status bar; with no phone there is no status bar to paint.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Behaviors;

public class StatusBarBehavior : Behavior<Page>
{
    public static readonly BindableProperty StatusBarColorProperty =
        BindableProperty.Create(nameof(StatusBarColor), typeof(Color), typeof(StatusBarBehavior), Colors.Transparent);

    public static readonly BindableProperty StatusBarStyleProperty =
        BindableProperty.Create(nameof(StatusBarStyle), typeof(StatusBarStyle), typeof(StatusBarBehavior), StatusBarStyle.Default);

    public Color StatusBarColor
    {
        get => (Color)GetValue(StatusBarColorProperty);
        set => SetValue(StatusBarColorProperty, value);
    }

    public StatusBarStyle StatusBarStyle
    {
        get => (StatusBarStyle)GetValue(StatusBarStyleProperty);
        set => SetValue(StatusBarStyleProperty, value);
    }
}
