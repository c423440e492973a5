/*
 * Serves a local POST /request endpoint that either forwards a described HTTP call through the
 * named "gartedor" client or, for the shelf path, builds shelf content from a downloaded and
 * cached file. GetShelfSkeletonAsync reads the JSON body, Handle routes the request, and the
 * resulting string is parsed back as JSON for the response. On the shelf path the outcome is also
 * broadcast as a ShelfStateChangedMessage: Normal with popups on success, or NotEnabled,
 * Maintenance or Error according to the failure, after which the exception is rethrown.
 */
using Microsoft.Maui.Controls;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using CommunityToolkit.Mvvm.Messaging;
using EmbedIO;
using EmbedIO.Routing;
using EmbedIO.WebApi;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.ViewModels;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Services;

public class ShelfController : WebApiController
{
    [Route(HttpVerbs.Post, "/request")]
    public async Task<object> GetShelfSkeletonAsync()
    {
        var request = await HttpContext.GetRequestDataAsync<ShelfWebviewRequest>(ReadDataAsync<ShelfWebviewRequest>);
        // The text is parsed as JSON so the response carries its structure rather than a quoted
        // string.
        var res = JsonConvert.DeserializeObject<object>(await Handle(request));
        return res;
    }

    /// <summary>
    /// Body reader handed to EmbedIO: it reads the whole body as a string, and Newtonsoft turns it
    /// into T.
    /// </summary>
    private static async Task<T> ReadDataAsync<T>(IHttpContext context) => JsonConvert.DeserializeObject<T>(await context.GetRequestBodyAsStringAsync());


    /// <summary>
    /// Resolved once for each controller instance, when the instance is created.
    /// </summary>
    private readonly IHttpClientFactory _factory = ServiceLocator.GetService<IHttpClientFactory>(false);

    private async Task<string> Handle(ShelfWebviewRequest request)
    {
        // The client is disposed when Handle leaves, on every path.
        using var client = _factory.CreateClient("gartedor");

        // Only this exact path, compared case-insensitively, takes the shelf branch; every other
        // URL is forwarded as-is.
        if (!"/shop/api/shop/shelf".Equals(request.Url, StringComparison.OrdinalIgnoreCase))
        {
            // The method name is lowercased first, and unknown methods fall back to GET on the raw
            // Url; only the GET case uses GetRequestUrl(), while POST and PUT send Data as a JSON
            // body.
            var resp = request.Methods.ToLower() switch
            {
                "get" => await client.GetAsync(request.GetRequestUrl()),
                "post" => await client.PostAsJsonAsync(request.Url, request.Data),
                "put" => await client.PutAsJsonAsync(request.Url, request.Data),
                "delete" => await client.DeleteAsync(request.Url),
                _ => await client.GetAsync(request.Url),
            };

            // A non-success status throws here, outside the try, so forwarded calls broadcast no
            // shelf state.
            var content = await resp.EnsureSuccessStatusCode().Content.ReadAsStringAsync();

            return content;
        }

        try
        {

            var (output, popups) = await GetShelfSkeletonContentAsync();

            StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("Normal", popups: popups));

            return output;
        }
        catch (Refit.ApiException ex)
        {
            // OK means Normal with empty output and returns; 404 maps to NotEnabled, 503 to
            // Maintenance, and anything else to Error, and each of those rethrows.
            switch (ex.StatusCode)
            {
                case HttpStatusCode.OK:
                    StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("Normal"));
                    return string.Empty;
                case HttpStatusCode.NotFound:
                    StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("NotEnabled"));
                    break;
                case HttpStatusCode.ServiceUnavailable:
                    StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("Maintenance"));
                    break;
                default:
                    StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("Error"));
                    break;
            }

            throw;
        }
        catch (HttpRequestException ex)
        {
            // Same mapping as above; this also catches the 404 and 503 that
            // GetShelfSkeletonContentAsync throws itself.
            switch (ex.StatusCode)
            {
                case HttpStatusCode.OK:
                    StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("Normal"));
                    return string.Empty;
                case HttpStatusCode.NotFound:
                    StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("NotEnabled"));
                    break;
                case HttpStatusCode.ServiceUnavailable:
                    StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("Maintenance"));
                    break;
                default:
                    StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("Error"));
                    break;
            }

            throw;
        }
        catch (Exception ex)
        {
            // Any other failure reports Error with a prompt message built from the exception, then
            // rethrows.
            StrongReferenceMessenger.Default.Send(new ShelfStateChangedMessage("Error", ex.GetPromptMessage("系统错误")));

            throw;
        }
    }

    /// <summary>
    /// Loads the shelf description, updates the search placeholder, checks the description, then
    /// returns the cached file text with image tags replaced, plus the popups.
    /// </summary>
    private static async Task<(string? Output, List<ShelfCouponPopupDto>? Popups)> GetShelfSkeletonContentAsync()
    {
        var service = ServiceLocator.GetService<IShelfService>(false);

        var info = await service.GetShelfSkeletonAsync();

        // Posted to the main thread without waiting, so it may apply after this method has moved
        // on; a missing SearchText uses the default text.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            SearchCommonViewModel.Default.Placeholder = info?.SearchText ?? "关键字";
        });

        // A non-positive Id or a blank Url is raised as 404, which Handle turns into NotEnabled.
        if (info.Id <= 0 || string.IsNullOrWhiteSpace(info.Url))
        {
            throw new HttpRequestException("", null, HttpStatusCode.NotFound);
        }

        if (info.Maintenance)
        {
            // Maintenance is raised as 503, which Handle turns into Maintenance.
            throw new HttpRequestException("", null, HttpStatusCode.ServiceUnavailable);
        }

        // The file name comes from info.File under the cache directory; an existing file is reused
        // without downloading again.
        var file = Path.Combine(FileSystem.CacheDirectory, info.File);

        if (!File.Exists(file))
        {
            // Writing to a .tmp file and then moving it over the target keeps a partial download
            // from sitting under the final name.
            var temp = file + ".tmp";
            using (var client = new HttpClient())
            using (var stream = await (await client.GetAsync(info.Url)).EnsureSuccessStatusCode().Content.ReadAsStreamAsync())
            using (var file_stream = new FileStream(temp, FileMode.Create, FileAccess.Write))
            {
                await stream.CopyToAsync(file_stream);
            }
            File.Move(temp, file, true);
        }

        var output = await File.ReadAllTextAsync(file);

        // Each key appears in the text as an image tag ![](key) and is swapped for its value; for
        // example, key logo with value X turns ![](logo) into X.
        if (info.Images?.Count > 0 && !string.IsNullOrWhiteSpace(output))
        {
            foreach (var (key, value) in info.Images)
            {
                var tag = $"![]({key})";
                while (output.Contains(tag))
                {
                    output = output.Replace(tag, value);
                }
            }
        }


        return (output, info.Popups);
    }
}
