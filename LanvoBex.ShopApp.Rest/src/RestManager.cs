/*
 * A static registry that maps each service interface type to a base URL and Refit settings, and
 * builds a Refit client for that type on request.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace LanvoBex.ShopApp.Rest
{
    public class RestManager
    {
        private static readonly ConcurrentDictionary<Type, Tuple<string, RefitSettings>>
            _container = new ConcurrentDictionary<Type, Tuple<string, RefitSettings>>();

        internal static void Set<TService>(string baseUrl, Func<Task<string>> token)
        {
            // TryAdd keeps the first registration for a type and ignores later Set calls for it.
            // The token function is called each time Refit asks for an Authorization value.
            _container.TryAdd(typeof(TService),
                new Tuple<string, RefitSettings>(
                    baseUrl,
                    new RefitSettings
                    {
                        AuthorizationHeaderValueGetter = (_, _) => new ValueTask<string>(token()),
                        HttpMessageHandlerFactory = GenerateHttpMessageHandler
                    }));
        }

        public static TService Get<TService>()
        {
            _container.TryGetValue(typeof(TService), out var config);
            // A new client is built on every call. For an unregistered type, config is null and
            // reading Item1 throws NullReferenceException.
            return RestService.For<TService>(config.Item1, config.Item2);
        }

        private static HttpMessageHandler GenerateHttpMessageHandler() => new HttpClientHandler
        {
            Proxy = System.Net.WebRequest.DefaultWebProxy
        };
    }
}
