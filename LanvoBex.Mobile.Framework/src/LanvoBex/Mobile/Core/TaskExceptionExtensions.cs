namespace LanvoBex.Mobile.Core;

/// <summary>
/// Awaiting helpers that turn a failed task into a default result instead of an exception.
/// </summary>
public static class TaskExceptionExtensions
{
    public static async Task IgnoreExceptionAsync(this Task task)
    {
        try
        {
            await task;
        }
        catch (Exception)
        {
        }
    }

    public static async Task<T> IgnoreExceptionAsync<T>(this Task<T> task)
    {
        try
        {
            return await task;
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// Hands a failure to onError and completes normally.
    /// </summary>
    public static async Task Catch(this Task task, Action<Exception> onError)
    {
        try
        {
            await task;
        }
        catch (Exception exception)
        {
            onError(exception);
        }
    }

    /// <summary>
    /// Hands a failure to onError and gives the default result.
    /// </summary>
    public static async Task<T> Catch<T>(this Task<T> task, Action<Exception> onError)
    {
        try
        {
            return await task;
        }
        catch (Exception exception)
        {
            onError(exception);
            return default;
        }
    }
}
