/*
 * Fetches the shelf skeleton and returns its content. A null response becomes an
 * HttpRequestException with status BadRequest before the status code is checked.
 */
using System.Net;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Rest;

namespace LanvoBex.ShopApp.Services;

public class ShelfService : IShelfService, IBaseService
{
    readonly IShelfApi _api;

    public ShelfService(IShelfApi api)
    {
        _api = api;
    }

    public async Task<ShelfSkeletonInfoDto> GetShelfSkeletonAsync(CancellationToken cancellationToken = default)
    {
        var response = await _api.GetShelfSkeletonAsync(cancellationToken);
        if (response == null) throw new HttpRequestException(null, null, HttpStatusCode.BadRequest);
        await response.EnsureSuccessStatusCodeAsync();
        return response.Content;
    }
}
