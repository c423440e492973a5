/*
 * Reports requests that take longer than three seconds to a tracking service. The timing covers
 * the rest of the handler pipeline and the network call.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using LanvoBex.Mobile.Core;

namespace LanvoBex.ShopApp.Rest
{
    public class SlowRequestHandler : DelegatingHandler
    {
        private readonly ITrackingService _tracking;

        public SlowRequestHandler(ITrackingService tracking)
        {
            _tracking = tracking;
        }

        protected override async Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            var watcher = Stopwatch.StartNew();
            watcher.Start();
            var response = await base.SendAsync(request, cancellationToken);
            watcher.Stop();
            // The comparison is strictly greater, so 3.2 s is tracked and exactly 3 s is not. A
            // request that throws or is cancelled is never tracked, because the exception leaves
            // before this check.
            if (watcher.Elapsed.TotalSeconds > 3)
            {
                _tracking.Track("SlowRequest", new Dictionary<string, object>
                {
                    ["RequestUri"] = request.RequestUri,
                });
            }

            return response;
        }
    }
}
