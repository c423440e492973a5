/*
 * Turns region records from the base data service into RegionPickDataModel objects for a region
 * picker. SearchAsync lists the regions of one level, optionally under a parent, and MatchAsync
 * finds a single region by its full name. Both swallow any failure: a failed search yields an
 * empty list and a failed match yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvoBex.Mobile.Shared.Components;

namespace LanvoBex.ShopApp.Services;

using System.Threading;
using System.Threading.Tasks;

public class RegionPickService : IRegionPickService
{
    private readonly IBaseDataService _service;
        
    public RegionPickService(IBaseDataService service)
    {
        _service = service;
    }
        
    /// <inheritdoc />
    public async Task<List<RegionPickDataModel>> SearchAsync(RegionLevelType level, long? parentId = null, CancellationToken cancellationToken = default)
    {
        try
        {
            // The level enum is sent as its integer value. If the fetch faults, reading
            // task.Result in the continuation throws, the awaited continuation faults, and the
            // catch below returns an empty list.
            return await _service.GetRegionsAsync((int)level, parentId, cancellationToken)
                .ContinueWith(task =>
                {
                    // Code holds the numeric Id as text, so Id 310000 gives Code "310000".
                    return task.Result.Select(dto => new RegionPickDataModel
                    {
                        Id = dto.Id, 
                        Code = dto.Id.ToString(),
                        Name = dto.Name,
                        FullPath = dto.FullPath,
                        FullName = dto.FullName, 
                        Level = dto.Level, 
                        ParentId = dto.ParentId
                    }).ToList();
                });

        }
        catch
        {
            return [];
        }
    }
    /// <inheritdoc />
    public async Task<RegionPickDataModel?> MatchAsync(string name, CancellationToken cancellationToken = default)
    {
        try
        {
            return await _service.QueryRegionByFullNameAsync(name, cancellationToken)
                .ContinueWith(task =>
                {
                    // A faulted lookup is rethrown, which the outer catch turns into null.
                    if (task.IsFaulted) throw task.Exception ?? new Exception();
                    // When no region has that full name, the result is null rather than an empty
                    // model.
                    if (task.Result == null) return null;
                    var dto = task.Result;
                    return new RegionPickDataModel
                    {
                        Id = dto.Id, 
                        ParentId = dto.ParentId, 
                        Code = dto.Id.ToString(),
                        FullName = dto.FullName, 
                        Level = dto.Level,
                        FullPath = dto.FullPath,
                        Name = dto.Name
                    };

                });
        }
        catch
        {
            return null;
        }
    }
}
