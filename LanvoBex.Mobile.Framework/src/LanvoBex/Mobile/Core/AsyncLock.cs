using System.Collections.Concurrent;

namespace LanvoBex.Mobile.Core;

/// <summary>
/// Named non-waiting locks: TryAcquire runs the action only when no other action holds the same
/// key, otherwise it returns at once without running it. The key is released when the action
/// ends, also when it throws.
/// </summary>
public static class AsyncLock
{
    private static readonly ConcurrentDictionary<string, byte> _held = new();

    public static async Task TryAcquire(string key, Func<Task> action)
    {
        if (!_held.TryAdd(key, 0))
            return;
        try
        {
            await action();
        }
        finally
        {
            _held.TryRemove(key, out _);
        }
    }
}
