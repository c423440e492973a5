namespace LanvoBex.Mobile.Core;

/// <summary>
/// Debounce: RunAsync waits for the delay and then runs the action, unless another RunAsync comes
/// in first. A superseded call returns without running its action; only the last one runs.
/// </summary>
public class DelayedTask
{
    private readonly TimeSpan _delay;
    private readonly object _sync = new();
    private CancellationTokenSource _pending;

    public DelayedTask(TimeSpan delay)
    {
        _delay = delay;
    }

    public async Task RunAsync(Func<Task> action)
    {
        var cancellation = new CancellationTokenSource();
        lock (_sync)
        {
            _pending?.Cancel();
            _pending = cancellation;
        }

        try
        {
            await Task.Delay(_delay, cancellation.Token);
        }
        catch (OperationCanceledException)
        {
            return;
        }

        await action();
    }
}
