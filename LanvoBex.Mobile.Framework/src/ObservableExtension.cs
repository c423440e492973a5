/*
 * Ends an observable through TakeUntil when a view model raises ViewModelDisposed or a lifecycle
 * page reports UnLoaded. Each call creates its own Subject, fed by the owner's event.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using LanvoBex.Mobile.Framework.Pages;

namespace LanvoBex.Mobile.Framework
{
    /// <summary>
    /// Observable 扩展
    /// </summary>
    public static class ObservableExtension
    {
        /// <summary>
        /// 扩展至 ViewModel 生命周期销毁停止订阅
        /// </summary>
        /// <returns></returns>
        public static IObservable<T> UntilToDispose<T>(this IObservable<T> observable, ViewmodelBase viewModel)
        {
            // A plain Subject keeps no history, so a subscription made after the owner event fired
            // never sees the signal and does not stop.
            var subject = new Subject<bool>();
            EventHandler? handler = null;
            handler = (sender, eventArgs) =>
            {
                subject.OnNext(true);
                // The handler removes itself after the first signal, so the view model stops
                // referencing this subject.
                viewModel.ViewModelDisposed -= handler;
            };
            viewModel.ViewModelDisposed += handler;
            return observable.TakeUntil(subject);
        }
        
        /// <summary>
        /// 扩展至 LifecyclePage 生命周期销毁停止订阅
        /// </summary>
        /// <returns></returns>
        public static IObservable<T> UntilToDispose<T>(this IObservable<T> observable, LifecyclePage lifecyclePage)
        {
            var subject = new Subject<bool>();
            
            // This handler stays attached; later UnLoaded events call OnNext on a subject that
            // TakeUntil has already stopped watching, which has no effect.
            lifecyclePage.LifecycleEventChanged+= (sender, e) =>
            {
                if (e.Data == Lifecycle.PageLifeCycleEvents.UnLoaded)
                    subject.OnNext(true);
            };
            
            return observable.TakeUntil(subject);
        }
    }
}
