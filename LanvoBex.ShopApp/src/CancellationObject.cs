/*
 * Wraps a token source that cancels itself once the given timeout passes. Cancel signals the
 * current token, then swaps in a fresh source with the same timeout, so callers must read Token
 * again afterwards to get a live token.
 */
using System;
using System.Threading;

namespace LanvoBex.ShopApp
{
    public class CancellationObject : IDisposable
    {
        private readonly TimeSpan _timeOut;
        private CancellationTokenSource _cancellation;
        public CancellationObject(TimeSpan timeOut)
        {
            _timeOut = timeOut;
            _cancellation = new CancellationTokenSource(_timeOut);
        }

        public void Cancel()
        {
            if (_cancellation != null && !_cancellation.IsCancellationRequested)
            {
                _cancellation.Cancel();
            }
            _cancellation = new CancellationTokenSource(_timeOut);
        }

        public void Reset()
        {
            _cancellation.TryReset();
        }

        public CancellationToken Token => _cancellation.Token;

        public void Dispose()
        {
            _cancellation?.Dispose();
        }
    }
}
