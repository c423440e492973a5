/*
 * Serves GET /{type} by copying the packaged file files/{type}.pdf straight into the response
 * stream.
 */
using EmbedIO;
using EmbedIO.Routing;
using EmbedIO.WebApi;

namespace LanvoBex.ShopApp.Services;

public class TermsController : WebApiController
{
    [Route(HttpVerbs.Get, "/{type}")]
    public async Task GetTermsAsync(string type)
    {
        using var local = await FileSystem.OpenAppPackageFileAsync($"files/{type}.pdf");
        using var remote = HttpContext.OpenResponseStream();
        await local.CopyToAsync(remote);
    }
}
