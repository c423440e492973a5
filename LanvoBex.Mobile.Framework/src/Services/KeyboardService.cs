using System;

#if ANDROID
using Android.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using LanvoBex.Mobile.Framework.Droid;
#endif

namespace LanvoBex.Mobile.Framework.Services;

#if ANDROID
/// <summary>
/// Detects soft keyboard show and hide on global layout by checking whether the input method
/// accepts text.
/// </summary>
public class KeyboardService : Java.Lang.Object, IKeyboardService, ViewTreeObserver.IOnGlobalLayoutListener
{
    private InputMethodManager inputMethodManager;
    private bool wasShown;
    public event EventHandler<KeyboardShownEventArg> KeyboardShown;
    public event EventHandler<KeyboardShownEventArg> KeyboardHidden;

    public KeyboardService()
    {
        GetInputMethodManager();
        SubscribeEvents();
    }

    private void InitActivity()
    {
    }

    /// <summary>
    /// Events fire only on a state change, so repeated layouts do not raise duplicates. The event
    /// arguments carry -1 because no size is measured.
    /// </summary>
    public void OnGlobalLayout()
    {
        GetInputMethodManager();
        if (!wasShown && IsCurrentlyShown())
        {
            KeyboardShown?.Invoke(this, new KeyboardShownEventArg(-1, -1, -1));
            wasShown = true;
        }
        else if (wasShown && !IsCurrentlyShown())
        {
            KeyboardHidden?.Invoke(this, new KeyboardShownEventArg(-1, -1, -1));
            wasShown = false;
        }
    }


    private bool IsCurrentlyShown()
    {
        return inputMethodManager.IsAcceptingText;
    }

    /// <summary>
    /// Uses the application context, so the current activity is known only when the application
    /// implements the framework interface.
    /// </summary>
    private global::Android.Content.Context Context => global::Android.App.Application.Context.ApplicationContext;

    public Activity CurrentActivity => (Context as IFrameworkAndroidApplication)?.CurrentActivity;

    private void GetInputMethodManager()
    {
        // Gets the manager again if its Java peer was released, which a zero handle shows.
        if (inputMethodManager == null || inputMethodManager.Handle == IntPtr.Zero)
        {
            inputMethodManager = (InputMethodManager)Context.GetSystemService(global::Android.Content.Context.InputMethodService);
        }
    }

    private void SubscribeEvents()
    {
    }

    [Obsolete]
    public void ShowKeyboard()
    {
        inputMethodManager.ShowSoftInputFromInputMethod(
            CurrentActivity?.Window.DecorView?.WindowToken, ShowFlags.Forced);
    }


    /// <summary>
    /// 强制隐藏虚拟键盘
    /// </summary>
    public void HiddenKeyboard()
    {
        if (CurrentActivity == null)
            return;
        inputMethodManager.HideSoftInputFromWindow(CurrentActivity?.Window?.DecorView.WindowToken,
            HideSoftInputFlags.None);
    }
}
#endif

public class KeyboardShownEventArg : EventArgs
{
    public KeyboardShownEventArg(double keyboardHeight, double top, double bottom)
    {
        KeyboardHeight = keyboardHeight;
        Top = top;
        Bottom = bottom;
    }

    public double KeyboardHeight { get; }
    public double Top { get; }
    public double Bottom { get; }
}
