#if ANDROID
using Android.Text;
using Android.Views;
#endif
using LanvoBex.Mobile.Framework.Services;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics.Platform;
using Microsoft.Maui.Platform;
using Exception = System.Exception;

namespace LanvoBex.ShopApp.Views.Control;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class KeyboardAutosizeGrid : Grid
{
    /// <summary>
    /// Mode captured on load so unload can put it back; null means nothing was captured and unload
    /// leaves the window alone.
    /// </summary>
#if ANDROID
    Android.Views.SoftInput? _preWindowSoftInputModeAdjust;
#endif

    private IKeyboardService _keyboardService;
    public KeyboardAutosizeGrid()
    {
        InitializeComponent();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private void OnUnloaded(object sender, EventArgs e)
    {
#if ANDROID
        if (MainApplication.CurrentContext is Android.App.Activity a && _preWindowSoftInputModeAdjust != null)
            a.Window?.SetSoftInputMode(_preWindowSoftInputModeAdjust.Value);
#endif
    }

    private void OnLoaded(object sender, EventArgs e)
    {
        // AdjustResize applies to the whole activity window while this grid is loaded, so Android
        // shrinks the window when the keyboard opens.
#if ANDROID
        if (MainApplication.CurrentContext is Android.App.Activity a && a.Window != null)
        {
            _preWindowSoftInputModeAdjust = a.Window.Attributes?.SoftInputMode;

            a.Window.SetSoftInputMode(SoftInput.AdjustResize);
        }
#endif
    }

    private void LifecycleEffect_Loaded(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Height before the keyboard shrank the grid; null until a keyboard first overlaps it.
    /// </summary>
    private double? _lastBottom;
    private void KeyboardHidden(object sender, KeyboardShownEventArg e)
    {
        if (_lastBottom == null)
            return;
        Layout(new Rect
        {
            Left = Bounds.Left,
            Right = Bounds.Right,
            Top = Bounds.Top,
            Bottom = _lastBottom.Value
        });
        InvalidateMeasure();
    }

    private void KeyboardShown(object sender, KeyboardShownEventArg e)
    {
        // Only shrink when the keyboard top overlaps the grid's bottom edge.
        if (Bounds.Bottom > e.Top)
        {
            _lastBottom = Bounds.Bottom;
            // With Top 100, Bottom 900 and keyboard top 600, Bottom becomes 600.
            Rect newBounds = new()
            {
                Left = Bounds.Left,
                Right = Bounds.Right,
                Top = Bounds.Top,
                Bottom = e.Top
            };
            Layout(newBounds);
        }
    }

    private void LifecycleEffect_Unloaded(object sender, EventArgs e)
    {
        
    }

}
