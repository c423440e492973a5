// Stand-in for EmbedIO's IHttpContext and its extension methods, over HttpListenerContext.
using System.Net;
using System.Text;

namespace EmbedIO;

/// <summary>
/// Wraps an HttpListenerContext. OpenResponseStream ignores both of its flags and returns the raw
/// output stream, where EmbedIO can buffer and compress it.
/// </summary>
public interface IHttpContext
{
    Stream OpenResponseStream(bool buffered = false, bool preferCompression = true);
}

sealed class HttpContext : IHttpContext
{
    public HttpContext(HttpListenerContext listener) => Listener = listener;

    public HttpListenerContext Listener { get; }

    public Stream OpenResponseStream(bool buffered = false, bool preferCompression = true) => Listener.Response.OutputStream;
}

public static class HttpContextExtensions
{
    public static async Task SendStringAsync(this IHttpContext context, string content, string contentType, Encoding encoding)
    {
        var response = ((HttpContext)context).Listener.Response;
        var bytes = encoding.GetBytes(content);
        response.ContentType = $"{contentType}; charset={encoding.WebName}";
        response.ContentLength64 = bytes.Length;
        await response.OutputStream.WriteAsync(bytes);
    }

    public static async Task<string> GetRequestBodyAsStringAsync(this IHttpContext context)
    {
        var request = ((HttpContext)context).Listener.Request;
        using var reader = new StreamReader(request.InputStream, request.ContentEncoding);
        return await reader.ReadToEndAsync();
    }

    public static Task<TData> GetRequestDataAsync<TData>(this IHttpContext context, RequestDeserializerCallback<TData> deserializer) =>
        deserializer(context);
}

static class ResponseSerializer
{
    // EmbedIO's default: the returned data as JSON.
    public static Task Json(IHttpContext context, object? data) =>
        context.SendStringAsync(System.Text.Json.JsonSerializer.Serialize(data), "application/json", Encoding.UTF8);
}
