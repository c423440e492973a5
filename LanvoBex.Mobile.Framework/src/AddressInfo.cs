namespace LanvoBex.Mobile.Framework;

/// <summary>
/// 通过经纬度转为具体位置 返回实体
/// </summary>
public class AddressInfo
{
    /// <summary>
    /// <see cref="Latitude"/>
    /// </summary>
    public double Latitude { get; set; }

    /// <summary>
    /// <see cref="Longitude"/>
    /// </summary>
    public double Longitude { get; set; }

    /// <summary>
    /// 具体地址
    /// </summary>
    public string? Address { get; set; }
}
