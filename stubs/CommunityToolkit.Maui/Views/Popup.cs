// Stand-in for CommunityToolkit.Maui.Views.Popup (the toolkit's v1 API): a view shown over a page
// by ShowPopupAsync, which completes with the value passed to Close.
using CommunityToolkit.Maui.Core.Views;

namespace CommunityToolkit.Maui.Views;

/// <summary>
/// Holds content and settings as bindable properties and passes the binding context down to the
/// content. Nothing is drawn, so a tap outside never dismisses it. The popup ends only through
/// Close, which completes Result once and unhooks the popup from its page. Unlike the toolkit,
/// there is no Closed event.
/// </summary>
[ContentProperty(nameof(Content))]
public class Popup : Element, IPopup
{
    public static readonly BindableProperty ContentProperty =
        BindableProperty.Create(nameof(Content), typeof(View), typeof(Popup), propertyChanged: OnContentChanged);

    public static readonly BindableProperty ColorProperty =
        BindableProperty.Create(nameof(Color), typeof(Color), typeof(Popup), Colors.White);

    public static readonly BindableProperty SizeProperty =
        BindableProperty.Create(nameof(Size), typeof(Size), typeof(Popup), default(Size));

    public static readonly BindableProperty VerticalOptionsProperty =
        BindableProperty.Create(nameof(VerticalOptions), typeof(LayoutOptions), typeof(Popup), LayoutOptions.Center);

    public static readonly BindableProperty CanBeDismissedByTappingOutsideOfPopupProperty =
        BindableProperty.Create(nameof(CanBeDismissedByTappingOutsideOfPopup), typeof(bool), typeof(Popup), true);

    readonly TaskCompletionSource<object> _result = new();

    public View Content
    {
        get => (View)GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }

    public Color Color
    {
        get => (Color)GetValue(ColorProperty);
        set => SetValue(ColorProperty, value);
    }

    public Size Size
    {
        get => (Size)GetValue(SizeProperty);
        set => SetValue(SizeProperty, value);
    }

    public LayoutOptions VerticalOptions
    {
        get => (LayoutOptions)GetValue(VerticalOptionsProperty);
        set => SetValue(VerticalOptionsProperty, value);
    }

    public bool CanBeDismissedByTappingOutsideOfPopup
    {
        get => (bool)GetValue(CanBeDismissedByTappingOutsideOfPopupProperty);
        set => SetValue(CanBeDismissedByTappingOutsideOfPopupProperty, value);
    }

    /// <summary>Completes when the popup is closed, with the value given to <see cref="Close"/>.</summary>
    internal Task<object> Result => _result.Task;

    /// <summary>Closes the popup; the awaiting ShowPopupAsync returns <paramref name="result"/>.</summary>
    public void Close(object result = null)
    {
        if (_result.TrySetResult(result))
        {
            Parent = null;
        }
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (Content is not null)
        {
            SetInheritedBindingContext(Content, BindingContext);
        }
    }

    static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var popup = (Popup)bindable;
        if (newValue is View view)
        {
            view.Parent = popup;
            SetInheritedBindingContext(view, popup.BindingContext);
        }
    }
}
