/*
 * Turns Refit failures into this library's own exceptions, reading the server's JSON error body
 * when it can.
 */
using System;
using System.Net;
using System.Security.Authentication;
using Newtonsoft.Json;
using Refit;

namespace LanvoBex.ShopApp.Rest.Extensions;

public static class ApiResponseExtension
{
    /// <summary>
    /// A 502 maps to RequestFailedException with a fixed message and no error object, and a 401
    /// throws AuthenticationException from here instead of returning. A body like
    /// {"error":{"message":"x"}} becomes RequestFailedException with message x. An empty body,
    /// unparseable JSON or a body without an error object returns the original exception.
    /// </summary>
    public static Exception GenerateException(this ApiException exception)
    {
        if (exception == null)
        {
            return null;
        }

        switch (exception.StatusCode)
        {
            case HttpStatusCode.BadGateway:
                return new RequestFailedException(null, "服务器响应失败");
            case HttpStatusCode.Unauthorized:
                throw new AuthenticationException(exception.Content);
        }

        if (string.IsNullOrEmpty(exception.Content))
        {
            return exception;
        }

        try
        {
            var error = JsonConvert.DeserializeObject<RequestFailedMessage>(exception.Content);
            return new RequestFailedException(error.Error);
        }
        catch
        {
            return exception;
        }
    }

    /// <summary>
    /// Only the success flag decides. On failure, an error that is not an ApiException is thrown as
    /// it stands.
    /// </summary>
    public static TContent HandleResponse<TContent>(this ApiResponse<TContent> response)
    {
        if (response.IsSuccessStatusCode)
        {
            return response.Content;
        }

        throw (response.Error as ApiException)?.GenerateException() ?? response.Error;
    }
}
