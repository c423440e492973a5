/*
 * A tappable view, built in code, that shows a bold title above a countdown made of the Hour,
 * Minute and Second strings joined with colons. Every text is bound to the view's own properties,
 * so setting them from outside updates the display. Tapping runs TimeSelectedCommand with
 * CommandParameter. IsSelected and the two selection colours are re-applied through
 * UpdateSelection whenever any of them changes, and once at construction.
 */
using System.Windows.Input;

namespace LanvoBex.ShopApp.Views.Promotion.SubViews;

/// <summary>
/// 活动时间段：标题和倒计时（时:分:秒），点击选中该时间段
/// </summary>
public class TimerItemView : ContentView
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(TimerItemView));
    /// <summary>
    /// Hour, Minute and Second are strings shown as given, with no padding or range check, so "5"
    /// stays "5" and does not become "05".
    /// </summary>
    public static readonly BindableProperty HourProperty = BindableProperty.Create(nameof(Hour), typeof(string), typeof(TimerItemView));
    public static readonly BindableProperty MinuteProperty = BindableProperty.Create(nameof(Minute), typeof(string), typeof(TimerItemView));
    public static readonly BindableProperty SecondProperty = BindableProperty.Create(nameof(Second), typeof(string), typeof(TimerItemView));
    /// <summary>
    /// All three selection properties share one callback, so changing a colour while the item is
    /// selected repaints it at once.
    /// </summary>
    public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(TimerItemView), false, propertyChanged: OnSelectionChanged);
    /// <summary>
    /// Transparent by default, so a selected item shows no background until a colour is set.
    /// </summary>
    public static readonly BindableProperty SelectedBgColorProperty = BindableProperty.Create(nameof(SelectedBgColor), typeof(Color), typeof(TimerItemView), Colors.Transparent, propertyChanged: OnSelectionChanged);
    public static readonly BindableProperty SelectedColorProperty = BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(TimerItemView), Colors.White, propertyChanged: OnSelectionChanged);
    /// <summary>
    /// Selecting is left to the command, because a tap itself never sets IsSelected.
    /// </summary>
    public static readonly BindableProperty TimeSelectedCommandProperty = BindableProperty.Create(nameof(TimeSelectedCommand), typeof(ICommand), typeof(TimerItemView));
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TimerItemView));

    private readonly Label _title;
    private readonly Label _countDown;

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Hour
    {
        get => (string)GetValue(HourProperty);
        set => SetValue(HourProperty, value);
    }

    public string Minute
    {
        get => (string)GetValue(MinuteProperty);
        set => SetValue(MinuteProperty, value);
    }

    public string Second
    {
        get => (string)GetValue(SecondProperty);
        set => SetValue(SecondProperty, value);
    }

    public bool IsSelected
    {
        get => (bool)GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }

    public Color SelectedBgColor
    {
        get => (Color)GetValue(SelectedBgColorProperty);
        set => SetValue(SelectedBgColorProperty, value);
    }

    public Color SelectedColor
    {
        get => (Color)GetValue(SelectedColorProperty);
        set => SetValue(SelectedColorProperty, value);
    }

    public ICommand TimeSelectedCommand
    {
        get => (ICommand)GetValue(TimeSelectedCommandProperty);
        set => SetValue(TimeSelectedCommandProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public TimerItemView()
    {
        _title = new Label { FontSize = 14, FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.Center };
        // The bindings use the view itself as their source, so they keep working whatever
        // BindingContext the view inherits.
        _title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));

        _countDown = new Label { FontSize = 12, HorizontalOptions = LayoutOptions.Center };
        // One label holds three bound spans and two fixed colons. For example, Hour "01", Minute
        // "05" and Second "30" read 01:05:30, and an unset part leaves an empty span beside its
        // colon.
        var time = new FormattedString();
        time.Spans.Add(CreateSpan(nameof(Hour)));
        time.Spans.Add(new Span { Text = ":" });
        time.Spans.Add(CreateSpan(nameof(Minute)));
        time.Spans.Add(new Span { Text = ":" });
        time.Spans.Add(CreateSpan(nameof(Second)));
        _countDown.FormattedText = time;

        var tap = new TapGestureRecognizer();
        // The tap's command and parameter are bound rather than copied, so a command set after
        // construction still fires.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(TimeSelectedCommand), source: this));
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(CommandParameter), source: this));
        GestureRecognizers.Add(tap);

        Padding = new Thickness(8, 4);
        Content = new VerticalStackLayout { Spacing = 2, Children = { _title, _countDown } };
        // The property callbacks fire only on a change, so the default unselected look has to be
        // applied here once.
        UpdateSelection();
    }

    private Span CreateSpan(string path)
    {
        var span = new Span();
        span.SetBinding(Span.TextProperty, new Binding(path, source: this));
        return span;
    }

    private static void OnSelectionChanged(BindableObject bindable, object oldValue, object newValue)
    {
        ((TimerItemView)bindable).UpdateSelection();
    }

    private void UpdateSelection()
    {
        // An unselected item always has a transparent background and black text. The selection
        // colours apply only while IsSelected is true, and the defaults give a transparent
        // background with white text.
        BackgroundColor = IsSelected ? SelectedBgColor : Colors.Transparent;
        var textColor = IsSelected ? SelectedColor : Colors.Black;
        _title.TextColor = textColor;
        _countDown.TextColor = textColor;
    }
}
