/*
 * Adds a bearer token to outgoing HTTP requests as a delegating handler in the client pipeline.
 * Before passing each request on, it asks the supplied token factory for a token. It skips this
 * when the request already carries an Authorization parameter or has no usable path, and it
 * forwards the request unchanged whenever no token comes back.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace LanvoBex.ShopApp.Rest;

internal class AuthorizationHandler : DelegatingHandler
{
    private readonly Func<Task<string>> _tokenFactory;

    public AuthorizationHandler(Func<Task<string>> tokenFactory)
    {
        _tokenFactory = tokenFactory;
    }

    protected override async Task<HttpResponseMessage> SendAsync(
        HttpRequestMessage request,
        CancellationToken cancellationToken)
    {
        await SetRequestAuthorization(request);
        return await base.SendAsync(request, cancellationToken);
    }

    /// <summary>
    /// Each early return leaves the request untouched, so an Authorization parameter set by the
    /// caller is never replaced. The factory is awaited on every request that gets this far, and a
    /// null, empty or whitespace token sets nothing.
    /// </summary>
    private async Task SetRequestAuthorization(HttpRequestMessage request)
    {
        if (request == null)
        {
            return;
        }

        if (!string.IsNullOrEmpty(request.Headers?.Authorization?.Parameter))
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(request.RequestUri?.LocalPath))
        {
            return;
        }

        string token = await _tokenFactory.Invoke();
        if (string.IsNullOrWhiteSpace(token))
        {
            return;
        }

        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
    }

    private static readonly string[] _allowAnonymousRoutes = {
        "/api/sso/identity/account/login",
        "/api/sso/identity/account/refresh",
        "/api/sso/identity/captcha/sms",
        "/mobile/api/basedata/region/level"
    };
}
