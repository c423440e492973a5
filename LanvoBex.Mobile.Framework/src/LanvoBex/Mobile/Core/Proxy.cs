using System.Diagnostics;

/// <summary>
/// Runs a piece of work and keeps any exception it throws from reaching the caller; the exception
/// is written to the debug output.
/// </summary>
public static class Proxy
{
    public static void Guard(Action action)
    {
        try
        {
            action();
        }
        catch (Exception exception)
        {
            Debug.WriteLine(exception);
        }
    }

    public static async Task GuardAsync(Func<Task> action)
    {
        try
        {
            await action();
        }
        catch (Exception exception)
        {
            Debug.WriteLine(exception);
        }
    }
}
