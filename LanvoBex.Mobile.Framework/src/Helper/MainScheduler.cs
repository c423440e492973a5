/*
 * Schedules Rx work onto the app's main thread: on the first Schedule call it fetches the
 * main-thread SynchronizationContext, wraps it in a SynchronizationContextScheduler held in a
 * static field, and forwards every later call to that scheduler.
 */
using Microsoft.Maui.ApplicationModel;
using System;
using System.Reactive.Concurrency;
using System.Threading;

namespace LanvoBex.Mobile.Framework.Helper;

public class MainScheduler : LocalScheduler
{
    /// <summary>
    /// Static and volatile, so all instances share one scheduler and the unlocked check sees it
    /// once another thread has published it.
    /// </summary>
    private static volatile SynchronizationContextScheduler _mainScheduler;
    private static Lazy<MainScheduler> _instanceLazy = new Lazy<MainScheduler>(()=> new MainScheduler());
    private static object _lockObj = new object();
    public static MainScheduler Instance => _instanceLazy.Value;

    public override System.IDisposable Schedule<TState>(TState state, TimeSpan dueTime, Func<IScheduler, TState, System.IDisposable> action)
    {
        if(_mainScheduler == null)
        {
            lock(_lockObj)
            {
                //DoubleLock
                if (_mainScheduler == null)
                {

                    var mt = MainThread.GetMainThreadSynchronizationContextAsync();
                    // Blocks the caller until the context is returned.
                    mt.Wait();
                    var ms = mt.Result;
                    var ss = new SynchronizationContextScheduler(ms);
                    Interlocked.CompareExchange(ref _mainScheduler, ss, null);
                }
            }
        }
        return _mainScheduler.Schedule<TState>(state, dueTime, action);
    }
}
