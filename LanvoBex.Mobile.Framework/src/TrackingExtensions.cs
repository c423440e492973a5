/*
 * Reports an exception to App Center Crashes with caller and message details, after filtering out
 * cancellation and network-related exception types.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using Microsoft.AppCenter.Crashes;

namespace LanvoBex.Mobile.Framework;

public static class TrackingExtensions
{
    /// <summary>
    /// Matching uses the exact runtime type, so a subclass such as TaskCanceledException is still
    /// reported.
    /// </summary>
    private static readonly Type[] _ignoreTypes = new[]
        {
            typeof(OperationCanceledException),
            typeof(OperationCanceledException),
            typeof(WebException),
            typeof(SocketException),
            typeof(HttpRequestException),
            typeof(AuthenticationException),
        };

    public static void Track(this Exception exception, IDictionary<string, string> properties = null,
        [CallerMemberName] string method = null, [CallerFilePath] string file = null)
    {
        if (exception == null)
        {
            return;
        }
        // Debug output comes before the filter, so ignored exceptions still show up there.
        Debug.WriteLine(exception);
        if (_ignoreTypes.Contains(exception.GetType()))
        {
            return;
        }
        // A dictionary supplied by the caller is filled in place. If it already holds one of these
        // keys, Add throws before anything is sent, and passing the same dictionary to a second
        // call fails the same way.
        properties ??= new Dictionary<string, string>();
        properties.Add("CallerMemberName", method);
        properties.Add("CallerFilePath", file);
        properties.Add("ExceptionMessage", exception.Message);
        properties.Add("InnerExceptionMessage", exception.GetMessage());
        properties.Add("StackTrace", exception.StackTrace);
        try
        {
            Crashes.TrackError(exception, properties);
        }
        catch (System.Exception logEx)
        {
            Debug.WriteLine("日志上传失败：{Message}", logEx.Message);
        }
    }
}
