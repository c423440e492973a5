// Stand-in for EmbedIO's WebServer: a real HTTP server on System.Net.HttpListener with the members
// the app calls (options, CORS, Web API modules, StateChanged, RunAsync).
using System.Net;
using EmbedIO.WebApi;

namespace EmbedIO;

/// <summary>
/// Listens on one HttpListener prefix until cancelled and handles each request on the thread pool.
/// CORS headers and preflight answers come first, then the Web API modules in order, else a 404; an
/// exception becomes a 500 with its message as text. Unlike EmbedIO, WithUrlPrefix keeps only the
/// last prefix, and StateChanged carries no old or new state, firing once at start and once at
/// stop.
/// </summary>
public enum HttpListenerMode
{
    EmbedIO,
}

public enum HttpVerbs
{
    Get,
    Post,
}

public delegate void WebServerStateChangedEventHandler(object sender, WebServerStateChangedEventArgs e);

public class WebServerStateChangedEventArgs : EventArgs
{
}

public delegate Task ResponseSerializerCallback(IHttpContext context, object? data);

public delegate Task<TData> RequestDeserializerCallback<TData>(IHttpContext context);

public class WebServerOptions
{
    internal string UrlPrefix { get; private set; }

    public WebServerOptions WithUrlPrefix(string urlPrefix)
    {
        UrlPrefix = urlPrefix;
        return this;
    }

    // HttpListener is the only listener here.
    public WebServerOptions WithMode(HttpListenerMode mode) => this;
}

public interface IWebServer
{
    event WebServerStateChangedEventHandler StateChanged;

    Task RunAsync(CancellationToken cancellationToken = default);
}

public class WebServer : IWebServer
{
    readonly WebServerOptions _options = new();
    readonly List<WebApiModule> _modules = new();
    string _corsOrigins;
    string _corsHeaders;
    string _corsMethods;

    public WebServer(Action<WebServerOptions> configure) => configure(_options);

    public event WebServerStateChangedEventHandler StateChanged;

    /// <summary>Adds CORS headers to every response and answers preflight requests.</summary>
    public WebServer WithCors(string origins = "*", string headers = "*", string methods = "*")
    {
        (_corsOrigins, _corsHeaders, _corsMethods) = (origins, headers, methods);
        return this;
    }

    public WebServer WithWebApi(string baseRoute, Action<WebApiModule> configure) =>
        WithWebApi(baseRoute, ResponseSerializer.Json, configure);

    public WebServer WithWebApi(string baseRoute, ResponseSerializerCallback serializer, Action<WebApiModule> configure)
    {
        var module = new WebApiModule(baseRoute, serializer);
        configure(module);
        _modules.Add(module);
        return this;
    }

    /// <summary>Serves requests until cancelled.</summary>
    public async Task RunAsync(CancellationToken cancellationToken = default)
    {
        using var listener = new HttpListener();
        listener.Prefixes.Add(_options.UrlPrefix);
        listener.Start();
        StateChanged?.Invoke(this, new WebServerStateChangedEventArgs());
        using var registration = cancellationToken.Register(listener.Stop);
        try
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                var context = await listener.GetContextAsync();
                _ = Task.Run(() => HandleAsync(new HttpContext(context)));
            }
        }
        catch (Exception) when (cancellationToken.IsCancellationRequested)
        {
        }
        finally
        {
            StateChanged?.Invoke(this, new WebServerStateChangedEventArgs());
        }
    }

    async Task HandleAsync(HttpContext context)
    {
        var response = context.Listener.Response;
        try
        {
            if (_corsOrigins != null)
            {
                response.AddHeader("Access-Control-Allow-Origin", _corsOrigins);
                response.AddHeader("Access-Control-Allow-Headers", _corsHeaders);
                response.AddHeader("Access-Control-Allow-Methods", _corsMethods);
                if (context.Listener.Request.HttpMethod == "OPTIONS")
                    return;
            }

            var path = context.Listener.Request.Url!.AbsolutePath;
            foreach (var module in _modules)
            {
                if (await module.HandleAsync(context, path))
                    return;
            }

            response.StatusCode = (int)HttpStatusCode.NotFound;
        }
        catch (Exception e)
        {
            try
            {
                response.StatusCode = (int)HttpStatusCode.InternalServerError;
                await context.SendStringAsync(e.Message, "text/plain", System.Text.Encoding.UTF8);
            }
            catch (Exception)
            {
                // The response has already started; closing it below is all that is left.
            }
        }
        finally
        {
            response.Close();
        }
    }
}
