namespace LanvoBex.Mobile.Shared.Components;

/// <summary>
///     行政区域选择的数据来源
/// </summary>
public interface IRegionPickService
{
    /// <summary>
    ///     查询某一级的行政区域，parentId 为上级区域
    /// </summary>
    Task<List<RegionPickDataModel>> SearchAsync(RegionLevelType level, long? parentId = null, CancellationToken cancellationToken = default);

    /// <summary>
    ///     按完整名称（省/市/区）匹配行政区域，没有匹配时为 null
    /// </summary>
    Task<RegionPickDataModel?> MatchAsync(string name, CancellationToken cancellationToken = default);
}
