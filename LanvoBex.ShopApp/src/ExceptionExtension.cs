/*
 * Turns exceptions into short messages for the user, in two variants with different wording.
 * GetPromptMessage falls back to a default from the caller when no message results, and
 * ConvertToMessage has its own text for null. Both map network, timeout, authorization and API
 * errors to fixed texts. Both take the text of a RequestFailedException from its Error payload and
 * unwrap an AggregateException by recursing on its first inner exception only.
 */
using LanvoBex.ShopApp.Rest;
using Refit;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;

namespace LanvoBex.ShopApp;

public static class ExceptionExtension
{
    public static string GetPromptMessage(this Exception exception, string @default = "系统错误")
    {
        // Arms are tested in order, so derived types must come before their bases:
        // TaskCanceledException before OperationCanceledException, and ValidationApiException
        // before ApiException. AuthenticationException yields an empty string, which is not null,
        // so it is returned instead of the default.
        string message = exception switch
        {
            null => null,
            AuthenticationException => string.Empty,
            WebException webException => $"网络连接异常({webException.Status})",
            HttpRequestException httpRequestException => "网络连接异常(" + httpRequestException.Message + ")",
            TaskCanceledException => "操作超时",
            OperationCanceledException => "操作超时",
            ValidationApiException => "认证失效",
            ApiException ex => ex.StatusCode == HttpStatusCode.Unauthorized ? "认证失效" : $"{ex.Message}({ex.StatusCode})",
            SocketException => "网络连接异常",
            RequestFailedException requestFailed => requestFailed.GetDetailMessage(),
            AggregateException aggregate => aggregate.InnerExceptions?.Count > 0 ?
                GetPromptMessage(aggregate.InnerExceptions[0]) :
                aggregate.Message,
            _ => exception.Message
        };

        // The default is used for a null exception, or for a RequestFailedException whose chosen
        // text is null, for example an Error with empty Details and a null Message.
        return message ?? @default;
    }

    public static string GetDetailMessage(this RequestFailedException exception)
    {
        if (exception.Error == null)
            return exception.Message;

        if (!string.IsNullOrEmpty(exception.Error.Details))
            return exception.Error.Details;

        return exception.Error.Message;
    }

    public static string ConvertToMessage(this Exception e)
    {
        if (e is null)
            return "未知错误";

        return e switch
        {
            AuthenticationException => string.Empty,
            WebException we => $"网络错误：错误码：({we.Status})",
            HttpRequestException he => "网络错误：(" + he.Message + ")",
            TaskCanceledException => "操作超时，请重试",
            OperationCanceledException => "操作超时，请重试",
            ValidationApiException => "token验证失败",
            ApiException ae => ae.StatusCode == HttpStatusCode.Unauthorized ? "token验证失败" : $"{ae.Message}({ae.StatusCode})",
            SocketException => "网络连接异常，请重试",
            RequestFailedException rfe => GetMessage(rfe),
            AggregateException ae => ae.InnerExceptions?.Count > 0 ? ConvertToMessage(ae.InnerExceptions[0]) : ae.Message,
            _ => e.Message,
        };
    }

    static string GetMessage(RequestFailedException exception)
    {
        if (exception.Error == null)
            return exception.Message;

        // An error code of 401 gets a fixed authorization text before any detail from the server
        // is read.
        if (exception.Error.Code is int code && code == 401)
            return "鉴权失败";

        // Details is taken whenever it is not null, even if empty, and newlines in the text become
        // carriage returns.
        return (exception.Error.Details ?? exception.Error.Message)?.Replace("\n", "\r");
    }
}
