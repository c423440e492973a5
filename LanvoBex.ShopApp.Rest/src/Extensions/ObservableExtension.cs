/*
 * Adapts a stream of Refit responses into a stream of their contents. ShuckApiResponse wraps the
 * source in ObservableWrapper, which subscribes itself upstream and unwraps each response through
 * HandleResponse. It forwards content, completion and errors to one downstream observer until it
 * is disposed.
 */
using System;
using System.Threading;
using Refit;

namespace LanvoBex.ShopApp.Rest.Extensions
{
    ///<summary>Provides extended functionality for <see cref="IObservable{T}"/>.</summary>
    public static class ObservableExtension
    {
        ///<summary>Unwraps the content of each response, turning a failed response into an error.</summary>
        ///<param name="source">The stream to execute the method on.</param>
        ///<returns>A stream that emits the content of each successful response.</returns>
        public static IObservable<S> ShuckApiResponse<S>(
            this IObservable<ApiResponse<S>> source)
        {
            return new ObservableWrapper<S>(source);
        }
    }

    /// <summary>
    /// Holds a single downstream observer. Each Subscribe call replaces the stored observer and
    /// upstream subscription, and the wrapper itself is returned as the subscription.
    /// </summary>
    internal class ObservableWrapper<S> : IObservable<S>, IObserver<ApiResponse<S>>, IDisposable
    {
        private IObservable<ApiResponse<S>> _upstream;
        private IObserver<S> _downObserver;
        /// <summary>
        /// 0 while live and 1 once disposed; it is an int so Interlocked can flip it atomically.
        /// </summary>
        private int _isDiposed;
        private IDisposable _upDisposeable;

        internal ObservableWrapper(IObservable<ApiResponse<S>> upstream)
        {
            _upstream = upstream;
        }

        private bool IsDisposed => _isDiposed == 1;

        public void Dispose()
        {
            // CompareExchange lets only the first Dispose call release the upstream subscription;
            // later or concurrent calls do nothing.
            if (Interlocked.CompareExchange(ref _isDiposed, 1, 0) == 0)
            {
                _upDisposeable?.Dispose();
                _upDisposeable = null;
            }
        }

        public IDisposable Subscribe(IObserver<S> observer)
        {
            _downObserver = observer;
            _upDisposeable = _upstream.Subscribe(this);
            return this;
        }


        public void OnCompleted()
        {
            if (IsDisposed)
            {
                return;
            }

            _downObserver.OnCompleted();
        }

        public void OnError(Exception error)
        {
            if (IsDisposed)
            {
                return;
            }

            _downObserver.OnError(error);
        }

        /// <summary>
        /// A failed response, or an exception thrown by the downstream OnNext, is routed to
        /// OnError. The stream then ends in an error instead of throwing back into the upstream
        /// source.
        /// </summary>
        public void OnNext(ApiResponse<S> value)
        {
            if (IsDisposed)
            {
                return;
            }

            try
            {
                var result = value.HandleResponse<S>();
                _downObserver.OnNext(result);
            }
            catch (Exception e)
            {
                OnError(e);
            }
        }
    }
}
