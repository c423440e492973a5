/*
 * ContentPage that acts as its own lifecycle owner by forwarding to a wrapper bound to itself;
 * each stage reaches OnLifecycleChange, and at UnLoaded an IDisposable BindingContext is disposed.
 */
using System;
using LanvoBex.Mobile.Framework.Lifecycle;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Pages;

public class LifecyclePage : ContentPage, IPageLifecycleOwner
{
    private IPageLifecycleOwner _lifecycleOwner;

    public LifecyclePage()
    {
        _lifecycleOwner = this.BindLifecycle();
        // Subscribed in the constructor, so this handler runs before subscribers added later.
        LifecycleEventChanged += OnLifecycleEventChanged;
    }

    private void OnLifecycleEventChanged(object sender, Microsoft.Maui.Controls.Internals.EventArg<PageLifeCycleEvents> e)
    {
        OnLifecycleChange(e.Data);
        // OnLifecycleChange runs first, so overrides still see an undisposed BindingContext at
        // UnLoaded.
        if (e.Data == PageLifeCycleEvents.UnLoaded && this.BindingContext is System.IDisposable disposable)
        {
            disposable.Dispose();
        }
    }

    protected virtual void OnLifecycleChange(PageLifeCycleEvents events)
    {
        
    }

    public IPageLifecycle LifeCycle => _lifecycleOwner.LifeCycle;

    public event EventHandler<Microsoft.Maui.Controls.Internals.EventArg<PageLifeCycleEvents>> LifecycleEventChanged
    {
        add => _lifecycleOwner.LifecycleEventChanged += value;
        remove => _lifecycleOwner.LifecycleEventChanged -= value;
    }
}
