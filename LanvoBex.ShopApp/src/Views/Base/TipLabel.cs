/*
 * Shows a form field title with a red asterisk in front when the field is required. A change to
 * either bindable property rebuilds the whole formatted text.
 */
namespace LanvoBex.ShopApp.Views.Base;

/// <summary>
/// 表单项标题：必填项在标题前显示红色“*”
/// </summary>
public class TipLabel : Label
{
    public static readonly BindableProperty TipTextProperty =
        BindableProperty.Create(nameof(TipText), typeof(string), typeof(TipLabel), propertyChanged: OnTipChanged);

    /// <summary>
    /// The default is true, so the asterisk shows unless IsMustInput is set to false.
    /// </summary>
    public static readonly BindableProperty IsMustInputProperty =
        BindableProperty.Create(nameof(IsMustInput), typeof(bool), typeof(TipLabel), true, propertyChanged: OnTipChanged);

    public string TipText
    {
        get => (string)GetValue(TipTextProperty);
        set => SetValue(TipTextProperty, value);
    }

    public bool IsMustInput
    {
        get => (bool)GetValue(IsMustInputProperty);
        set => SetValue(IsMustInputProperty, value);
    }

    public TipLabel()
    {
        VerticalOptions = LayoutOptions.Center;
        // Builds the text once here, because propertyChanged fires only when a value actually
        // changes and the defaults never trigger it.
        UpdateText();
    }

    private static void OnTipChanged(BindableObject bindable, object oldValue, object newValue)
    {
        ((TipLabel)bindable).UpdateText();
    }

    private void UpdateText()
    {
        var text = new FormattedString();
        // When the field is optional the span stays with empty text, so the title is always the
        // second span.
        text.Spans.Add(new Span { Text = IsMustInput ? "*" : "", TextColor = Colors.Red });
        text.Spans.Add(new Span { Text = TipText });
        FormattedText = text;
    }
}
