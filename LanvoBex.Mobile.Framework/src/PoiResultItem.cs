/*
 * Holds one POI search hit as settable properties. The coordinates are nullable, so a hit without
 * a position can be told apart from one at 0,0.
 */
namespace LanvoBex.Mobile.Framework;

/// <summary>
/// POI 搜索结果项
/// </summary>
public class PoiResultItem
{
    public double? Latitude { get; set; }

    public double? Longitude { get; set; }

    public string Address { get; set; }

    public string Province { get; set; }

    public string City { get; set; }

    public string District { get; set; }

    public string PoiName { get; set; }

    /// <summary>
    /// 距离（米）
    /// </summary>
    public int Distance { get; set; }
}
