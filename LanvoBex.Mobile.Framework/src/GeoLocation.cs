/*
 * Plain holder for a point's longitude and latitude together with its province, city, district and
 * address text.
 */
namespace LanvoBex.Mobile.Framework;

/// <summary>
/// 地理位置（经纬度与行政区域）
/// </summary>
public class GeoLocation
{
    public double Longitude { get; set; }

    public double Latitude { get; set; }

    public string Province { get; set; }

    public string City { get; set; }

    public string District { get; set; }

    public string Address { get; set; }
}
