namespace LanvoBex.Mobile.Shared.Components;

/// <summary>
///     行政区域等级，数值即区域数据的 Level（省为 1）
/// </summary>
public enum RegionLevelType
{
    /// <summary>
    ///     国家
    /// </summary>
    Country = 0,

    /// <summary>
    ///     省
    /// </summary>
    Province = 1,

    /// <summary>
    ///     市
    /// </summary>
    City = 2,

    /// <summary>
    ///     区县
    /// </summary>
    District = 3,

    /// <summary>
    ///     乡镇街道
    /// </summary>
    Town = 4,

    /// <summary>
    ///     村、社区
    /// </summary>
    Village = 5
}
