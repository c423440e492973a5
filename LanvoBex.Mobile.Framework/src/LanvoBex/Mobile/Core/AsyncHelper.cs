namespace LanvoBex.Mobile.Core;

/// <summary>
/// Runs an async method to completion from synchronous code. The task runs on the thread pool, so
/// waiting for it does not deadlock on the caller's synchronization context.
/// </summary>
public static class AsyncHelper
{
    private static readonly TaskFactory _taskFactory = new(CancellationToken.None,
        TaskCreationOptions.None, TaskContinuationOptions.None, TaskScheduler.Default);

    public static T RunSync<T>(Func<Task<T>> func)
    {
        return _taskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
    }
}
