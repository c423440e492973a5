/*
 * Owner of a page lifecycle that raises an event carrying PageLifeCycleEvents values.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using System;

namespace LanvoBex.Mobile.Framework.Lifecycle;

public interface IPageLifecycleOwner
{
    IPageLifecycle LifeCycle { get; }

    event EventHandler<EventArg<PageLifeCycleEvents>> LifecycleEventChanged;
}
