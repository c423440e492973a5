using EmbedIO;
using EmbedIO.WebApi;
using Newtonsoft.Json;
using LanvoBex.Mobile.Core.Json;
using System;
using System.Threading.Tasks;

namespace LanvoBex.ShopApp.Services
{
    /// <summary>
    /// Hosts an EmbedIO web server on the device's localhost so embedded pages can call a local
    /// API.
    /// </summary>
    public class WebapiHostService
    {
        private const string HOST_URL = "http://localhost:5000/";
        private IWebServer? _server;

        public async void Start()
        {
            // Create the webserver. Note that this requires ownership
            // pf unmanaged resources and MUST be disposed before program termination.
            _server = CreateWebServer(HOST_URL);

            // Subscribe before RunAsync so the server's first state changes are not missed.
            _server.StateChanged += OnServerStateChanged;

            // Once the server has been created, it's as simple as this to run it.
            await _server.RunAsync();

            Console.ReadKey(true);
        }

        private static WebServer CreateWebServer(string url)
        {
            // Modules are matched in registration order, so "/terms" must come before the
            // catch-all "/" or the root module would take its requests.
            return new WebServer(o => o
                .WithUrlPrefix(url)
                .WithMode(EmbedIO.HttpListenerMode.EmbedIO))
                .WithCors("null")   // Only the app's own pages (file URLs, whose origin is "null") read the replies.
                .WithWebApi("/terms", m => m
                    .WithController<TermsController>())
                .WithWebApi("/", WriteDataAsync, m => m
                    .WithController<ShelfController>())              
            ;
        }

        private void OnServerStateChanged(object? sender, WebServerStateChangedEventArgs e)
        {

        }

        private static async Task WriteDataAsync(IHttpContext context, object? data)
        {
            // Longs are written as strings so JavaScript callers keep values above 2^53 exact.
            var json = JsonConvert.SerializeObject(data, new LongToStringConverter());
            await context.SendStringAsync(json, "application/json", System.Text.Encoding.UTF8);
        }
    }

}
