// Stand-in: the phone's main (UI) thread and its dispatcher. One thread runs a message loop; work
// dispatched from any thread runs there, and awaits on it continue there.
using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;

namespace LanvoBex.MauiHost;

sealed class HostDispatcherProvider : IDispatcherProvider
{
    readonly IDispatcher _dispatcher;

    public HostDispatcherProvider(IDispatcher dispatcher) => _dispatcher = dispatcher;

    // The phone has one UI thread; every thread reaches it through the same dispatcher.
    public IDispatcher GetForCurrentThread() => _dispatcher;
}

sealed class HostDispatcher : IDispatcher
{
    readonly BlockingCollection<Action> _queue = new();
    readonly Thread _thread;

    public HostDispatcher()
    {
        _thread = new Thread(Loop) { IsBackground = true, Name = "MauiHost main thread" };
        _thread.Start();
    }

    public bool IsDispatchRequired => Thread.CurrentThread != _thread;

    public bool Dispatch(Action action)
    {
        _queue.Add(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => Dispatch(action));
        return true;
    }

    public IDispatcherTimer CreateTimer() => new HostDispatcherTimer(this);

    void Loop()
    {
        SynchronizationContext.SetSynchronizationContext(new MainThreadContext(this));
        foreach (var action in _queue.GetConsumingEnumerable())
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                // On the phone an exception escaping the UI thread ends the app; here it is
                // reported and the loop goes on, so the host can still show where it happened.
                Console.Error.WriteLine($"Unhandled exception on the main thread: {e}");
                MauiHost.OnUnhandledException(e);
            }
        }
    }

    sealed class MainThreadContext : SynchronizationContext
    {
        readonly HostDispatcher _dispatcher;

        public MainThreadContext(HostDispatcher dispatcher) => _dispatcher = dispatcher;

        public override void Post(SendOrPostCallback d, object state) => _dispatcher.Dispatch(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (!_dispatcher.IsDispatchRequired)
            {
                d(state);
                return;
            }

            using var done = new ManualResetEventSlim();
            Exception error = null;
            _dispatcher.Dispatch(() =>
            {
                try { d(state); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null)
                throw error;
        }

        public override SynchronizationContext CreateCopy() => this;
    }
}

sealed class HostDispatcherTimer : IDispatcherTimer
{
    readonly HostDispatcher _dispatcher;
    Timer _timer;

    public HostDispatcherTimer(HostDispatcher dispatcher) => _dispatcher = dispatcher;

    public TimeSpan Interval { get; set; }

    public bool IsRepeating { get; set; } = true;

    public bool IsRunning => _timer != null;

    public event EventHandler Tick;

    public void Start()
    {
        Stop();
        _timer = new Timer(_ => _dispatcher.Dispatch(OnTick), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
    }

    public void Stop()
    {
        _timer?.Dispose();
        _timer = null;
    }

    void OnTick()
    {
        if (!IsRunning)
            return;
        if (!IsRepeating)
            Stop();
        Tick?.Invoke(this, EventArgs.Empty);
    }
}
