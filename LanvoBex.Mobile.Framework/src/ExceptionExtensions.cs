using System;

public static class ExceptionExtensions
{
    public static string GetMessage(this Exception exception)
    {
        if (exception == null)
        {
            return string.Empty;
        }
#if DEBUG
        else if (exception.InnerException != null)
        {
            return GetMessage(exception.InnerException);
        }
#endif
        return exception.Message;
    }
}
