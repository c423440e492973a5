using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace LanvoBex.ShopApp.Rest
{
    internal class LoggingHandler : DelegatingHandler
    {
#if DEBUG
        protected override async Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken);
            Debug.WriteLineIf(
                !response.IsSuccessStatusCode,
                $"[{request.Method}]{request.RequestUri} ({response.StatusCode})");

            return response;
        }
#endif
    }
}
