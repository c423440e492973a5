/*
 * Sends a task's result through Rx so the callback runs on the main thread. The first overload
 * ties the subscription to a view model's lifetime and drops errors. The second passes errors to
 * an optional handler. The overload for a plain Task gets the main synchronization context before
 * it observes.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Helper;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;

namespace LanvoBex.ShopApp;

public static class TaskExtension
{
    public static async Task Subscribe<T>(
        this Task<T> task,
        ViewmodelBase sender,
        Action<T> next)
        => task.ToObservable()
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .UntilToDispose(sender)
            .Subscribe(next, e => { }, () => { });

    public static async Task Subscribe<T>(
        this Task<T> task,
        Action<T> next,
        Action<Exception> error = null)
        => task.ToObservable()
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(MainScheduler.Instance)
            .Subscribe(next, e => error?.Invoke(e), () => { });

    public static async Task Subscribe(this Task task, Action next, Action<Exception> error = null)
    {
        // A plain Task's observable emits one Unit on completion, which the next callback ignores.
        var observer = task.ToObservable().SubscribeOn(Scheduler.Default);

        var main = await MainThread.GetMainThreadSynchronizationContextAsync();
        observer
           .ObserveOn(main)
           .Subscribe(_ => next(), e => error?.Invoke(e), () => { });
    }
}
