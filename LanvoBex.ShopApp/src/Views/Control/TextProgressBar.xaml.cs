/*
 * A .NET MAUI control that exposes the colours, text, corner size and widths of a labelled
 * progress bar as bindable properties, all defaulting to their type's default. Setting Progress
 * triggers a static change handler that stores BarWidth times Progress in ProgressWidth, so
 * BarWidth should be set before Progress.
 */
namespace LanvoBex.ShopApp.Views.Control;
public partial class TextProgressBar
{
    public static readonly BindableProperty CornerRadioProperty = BindableProperty.Create(nameof(CornerRadio), typeof(double), typeof(TextProgressBar));
    public double CornerRadio
    {
        get => (double)GetValue(CornerRadioProperty);
        set => SetValue(CornerRadioProperty, value);
    }

    /// <summary>
    /// Two-way by default, so a change made through the control flows back to the bound source, and
    /// each change recomputes ProgressWidth.
    /// </summary>
    public static readonly BindableProperty ProgressProperty = BindableProperty.Create(nameof(Progress), typeof(double), typeof(TextProgressBar), defaultBindingMode: BindingMode.TwoWay, propertyChanged: HandleProgressChanged);
    public double Progress
    {
        get => (double)GetValue(ProgressProperty);
        set => SetValue(ProgressProperty, value);
    }

    /// <summary>
    /// Derived value written by the Progress handler; BarWidth changes alone do not refresh it.
    /// </summary>
    public static readonly BindableProperty ProgressWidthProperty = BindableProperty.Create(nameof(ProgressWidth), typeof(double), typeof(TextProgressBar), defaultBindingMode: BindingMode.TwoWay);
    public double ProgressWidth
    {
        get => (double)GetValue(ProgressWidthProperty);
        set => SetValue(ProgressWidthProperty, value);
    }

    public static readonly BindableProperty ProgressTinColorProperty = BindableProperty.Create(nameof(ProgressTinColor), typeof(Color), typeof(TextProgressBar));
    public Color ProgressTinColor
    {
        get => (Color)GetValue(ProgressTinColorProperty);
        set => SetValue(ProgressTinColorProperty, value);
    }

    public static readonly BindableProperty ProgressBgColorProperty = BindableProperty.Create(nameof(ProgressBgColor), typeof(Color), typeof(TextProgressBar));
    public Color ProgressBgColor
    {
        get => (Color)GetValue(ProgressBgColorProperty);
        set => SetValue(ProgressBgColorProperty, value);
    }

    /// <summary>
    /// Full track width used as the multiplier for Progress.
    /// </summary>
    public static readonly BindableProperty BarWidthProperty = BindableProperty.Create(nameof(BarWidth), typeof(double), typeof(TextProgressBar));
    public double BarWidth
    {
        get => (double)GetValue(BarWidthProperty);
        set => SetValue(BarWidthProperty, value);
    }

    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextProgressBar));
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TextProgressBar));
    public Color TextColor
    {
        get => (Color)GetValue(TextColorProperty);
        set => SetValue(TextColorProperty, value);
    }

    public TextProgressBar()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs after Progress changes; the old and new values are not read, the current properties
    /// are.
    /// </summary>
    private static void HandleProgressChanged(BindableObject bindableObject, object oldValue, object newValue)
    {
        if (bindableObject is TextProgressBar progressStepBar)
        {
            // No clamping: BarWidth 200 with Progress 0.25 gives 50, while Progress 1.5 gives 300
            // and a negative Progress gives a negative width.
            progressStepBar.ProgressWidth = progressStepBar.BarWidth * progressStepBar.Progress;
        }
    }
}
