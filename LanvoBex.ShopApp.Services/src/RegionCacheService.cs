/*
 * Builds the region list once and keeps it in a static list shared by every caller. The first
 * caller holds a one-slot semaphore while it reads a recent JSON cache file, or else fetches
 * districts through the given delegate. It then derives cities and provinces from the districts'
 * parents. Later calls get the same list instance.
 */
using LanvoBex.ShopApp.Data;
using LanvoBex.Mobile.Core;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Services;

internal class RegionCacheService
{
    static readonly List<RegionDto> _items = [];

    private static readonly SemaphoreSlim _semaphoreSlim = new(1);

    public static async Task<List<RegionDto>> GetRegionsAsync(string cacheDirectory,
                                                              Func<Task<List<RegionDto>>> rest)
    {
        if (_items.Count > 0)
        {
            return _items;
        }

        try
        {
            await _semaphoreSlim.WaitAsync();

            // Checked again after the wait, because another caller may have filled the list
            // meanwhile.
            if (_items.Count > 0)
            {
                return _items;
            }

            var file = Path.Combine(cacheDirectory, "districts.json");

            List<RegionDto> districts;
            // 缓存
            if (File.Exists(file) && File.GetLastWriteTime(file) > DateTime.Now.AddDays(-7))
            {
                var json = await File.ReadAllTextAsync(file);
                var items = JsonConvert.DeserializeObject<List<RegionDto>>(json);
                districts = items;
            }
            else
            {
                districts = await rest();
                // An empty fetch is not saved and adds nothing to _items, so the next call fetches
                // again.
                if (districts.Count > 0)
                {
                    await File.WriteAllTextAsync(file, JsonConvert.SerializeObject(districts));
                }
            }

            foreach (var dto in districts)
            {
                // Every loaded entry is a district, so each is given level 3.
                dto.Level = 3;
            }

            // Drops null parents and parents with Id 0 or below. Duplicates merge by Id, so two
            // districts of one city yield one city entry.
            var cities = districts.Select(t => t.GetParent())
                                  .Where(t => t is { Id: > 0 })
                                  .Distinct(new GenericEqualityComparer<RegionDto>((t1, t2) => t1.Id == t2.Id, t => t.Id.GetHashCode()))
                                  .ToArray();

            var provinces = cities.Select(t => t.GetParent())
                                  .Where(t => t is { Id: > 0 })
                                  .Distinct(new GenericEqualityComparer<RegionDto>((t1, t2) => t1.Id == t2.Id, t => t.Id.GetHashCode()))
                                  .ToArray();

            // The list ends up ordered provinces, then cities, then districts.
            _items.AddRange(provinces);
            _items.AddRange(cities);
            _items.AddRange(districts);
        }
        finally
        {
            _semaphoreSlim.Release();
        }

        return _items;
    }
}
