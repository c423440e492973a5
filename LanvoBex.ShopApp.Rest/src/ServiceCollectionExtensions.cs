/*
 * Registers the REST API interfaces with dependency injection. Each interface resolves as a
 * transient Refit client built over the named HttpClient set up here. That client's pipeline runs
 * AuthorizationHandler, then LoggingHandler, then SlowRequestHandler, and finally a primary
 * handler limited to TLS 1.2. Base address, timeout and token factory come from
 * IOptions<RestServiceOptions> when a client is created, not at registration.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using LanvoBex.ShopApp.Rest.Extensions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Polly;
using Polly.Extensions.Http;
using Refit;

namespace LanvoBex.ShopApp.Rest;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Shared by every Refit client built here; it serializes request and response bodies with
    /// Newtonsoft.Json.
    /// </summary>
    private static readonly RefitSettings _refitSettings = new RefitSettings
    {
        ContentSerializer = new NewtonsoftJsonContentSerializer(),
    };

    /// <summary>
    /// Every API interface shares the one named client "gartedor", so they all get the same handlers,
    /// base address and timeout.
    /// </summary>
    public static IServiceCollection AddHttpClientApi(
        this IServiceCollection services,
        Action<RestServiceOptions> config)
    {
        // Stores the delegate only; it runs the first time IOptions<RestServiceOptions>.Value is
        // read, which happens inside the client setup below.
        services.Configure(config);

        // Registered so AddHttpMessageHandler<T> can resolve them; being transient, each built
        // pipeline gets its own instances.
        services.AddTransient<LoggingHandler>();
        services.AddTransient<SlowRequestHandler>();

        services.AddTransient<IAccountApi>(provider => provider.GetRestService<IAccountApi>("gartedor"));
        services.AddTransient<IProductApi>(provider => provider.GetRestService<IProductApi>("gartedor"));
        services.AddTransient<INotificationApi>(provider => provider.GetRestService<INotificationApi>("gartedor"));
        services.AddTransient<IBaseDataApi>(provider => provider.GetRestService<IBaseDataApi>("gartedor"));
        services.AddTransient<INoticeApi>(provider => provider.GetRestService<INoticeApi>("gartedor"));
        services.AddTransient<IShopApi>(provider => provider.GetRestService<IShopApi>("gartedor"));
        services.AddTransient<IShoppingCartApi>(provider => provider.GetRestService<IShoppingCartApi>("gartedor"));
        services.AddTransient<IOrderApi>(provider => provider.GetRestService<IOrderApi>("gartedor"));

        services.AddTransient<INoticeApi>(provider => provider.GetRestService<INoticeApi>("gartedor"));
        services.AddTransient<IShopApi>(provider => provider.GetRestService<IShopApi>("gartedor"));

        services.AddTransient<IFileApi>(provider => provider.GetRestService<IFileApi>("gartedor"));
        services.AddTransient<IPromotionApi>(provider => provider.GetRestService<IPromotionApi>("gartedor"));
        services.AddTransient<IShelfApi>(provider => provider.GetRestService<IShelfApi>("gartedor"));

        // The primary handler speaks only TLS 1.2 and accepts a server certificate only when no
        // SSL policy errors are reported. Handlers older than five minutes are replaced for newly
        // created clients.
        services.AddHttpClient("gartedor", (provider, client) =>
            {
                var options = provider.GetService<IOptions<RestServiceOptions>>().Value;
                // This runs when a client is created, so a null or malformed BaseUrl throws when
                // an API interface is resolved, not at startup.
                client.BaseAddress = new Uri(options.BaseUrl);
                client.Timeout = options.Timeout;
            })
            .ConfigurePrimaryHttpMessageHandler(() => new HttpClientHandler
            {
                SslProtocols = SslProtocols.Tls12,
                ServerCertificateCustomValidationCallback =
                    (HttpRequestMessage message, X509Certificate2 certificate2, X509Chain arg3,
                        SslPolicyErrors arg4) => arg4 == SslPolicyErrors.None
            })
            .SetHandlerLifetime(TimeSpan.FromMinutes(5)) //Set lifetime to five minutes
            .AddHttpMessageHandler(provider =>
            {
                // Added first, so it is the outermost handler and attaches the token before
                // LoggingHandler and SlowRequestHandler see the request. SlowRequestHandler, added
                // last, therefore times only itself, the primary handler and the network call.
                var options = provider.GetService<IOptions<RestServiceOptions>>().Value;
                return new AuthorizationHandler(options.TokenFactory);
            })
            .AddHttpMessageHandler<LoggingHandler>()
            .AddHttpMessageHandler<SlowRequestHandler>();

        return services;
    }

    /// <summary>
    /// Convenience overload that fills BaseUrl and TokenFactory and keeps the default timeout.
    /// </summary>
    public static IServiceCollection AddHttpClientApi(
        this IServiceCollection services,
        string baseUrl,
        Func<Task<string>> token)
    {
        return AddHttpClientApi(services, options =>
        {
            options.BaseUrl = baseUrl;
            options.TokenFactory = token;
        });
    }

    private static HttpClient GetHttpClient(this IServiceProvider provider, string name)
    {
        var factory = provider.GetService<IHttpClientFactory>();
        // CreateClient returns a new HttpClient configured by the named registration and backed by
        // a pooled handler chain.
        var client = factory.CreateClient(name);
        return client;
    }

    private static TService GetRestService<TService>(this IServiceProvider provider, string name)
    {
        var client = provider.GetHttpClient(name);
        // The client already carries its base address and handlers, so only the serializer
        // settings are passed.
        return RestService.For<TService>(client, _refitSettings);
    }

    private static IAsyncPolicy<HttpResponseMessage> GetTimeoutPolicy()
    {
        return Policy.TimeoutAsync<HttpResponseMessage>(TimeSpan.FromSeconds(15));
    }

    private static IAsyncPolicy<HttpResponseMessage> GetRetryPolicy()
    {
        return HttpPolicyExtensions.HandleTransientHttpError()
            .Or<Polly.Timeout.TimeoutRejectedException>()
            .Or<System.Net.Sockets.SocketException>()
            .OrResult(response => response.StatusCode == HttpStatusCode.NotFound)
            .OrResult(response => response.StatusCode == HttpStatusCode.ServiceUnavailable)
            .WaitAndRetryAsync(5, retryAttempt => TimeSpan.FromSeconds(Math.Pow(2, retryAttempt)));
    }
}
