/*
 * Declares the one shelf operation, fetching the shelf skeleton info asynchronously.
 */
using LanvoBex.ShopApp.Data;

namespace LanvoBex.ShopApp.Services;

/// <summary>
/// 货架
/// </summary>
public interface IShelfService : IBaseService
{
    Task<ShelfSkeletonInfoDto> GetShelfSkeletonAsync(CancellationToken cancellationToken = default);
}
