/*
 * Describes shelf page data, coupon popups, and a webview request that builds its GET URL from a
 * parameter map.
 */
using LanvoBex.ShopApp.Common;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data;
/// <summary>
/// JSON keys differ from the C# names: ShelfId, ShelfDataUrl, FileName and ImgUrls.
/// </summary>
public class ShelfSkeletonInfoDto
{
    [JsonProperty("ShelfId")]
    public long Id { get; set; }
    [JsonProperty("ShelfDataUrl")]
    public string Url { get; set; } = null!;
    [JsonProperty("FileName")]
    public string? File { get; set; }
    [JsonProperty("ImgUrls")]
    public Dictionary<string,string>? Images { get; set; }
    public string? SearchText { get; set; }
    public string? EmptyShelfData { get; set; }
    public bool Maintenance { get; set; }
    public List<ShelfCouponPopupDto>? Popups { get; set; }
}
/// <summary>
/// Bound to lower-camel JSON keys. StartTime and EndTime are nullable, so either end of the display
/// window may be open.
/// </summary>
public class ShelfCouponPopupDto
{
    [JsonProperty("type")]
    public ShelfCouponPopupType Type { get; set; }
    [JsonProperty("delay")]
    public int Delay { get; set; }
    [JsonProperty("showTimes")]
    public int ShowTimes { get; set; }
    [JsonProperty("startTime")]
    public DateTime? StartTime { get; set; }
    [JsonProperty("endTime")]
    public DateTime? EndTime { get; set; }
}

public class ShelfWebviewRequest
{
    public string Url { get; set; } = null!;
    public string? Methods {get;set;}
    public Dictionary<string,string>? Data { get; set; } = null!;

    /// <summary>
    /// Adds query parameters only when Methods equals "get" in any letter case; a null or other
    /// method returns Url unchanged. A null or empty Data also returns Url unchanged. Otherwise
    /// pairs are joined in dictionary order, e.g. Url "a/b" with {x:1, y:2} gives
    /// "a/b?x=1&amp;y=2".
    /// </summary>
    public string GetRequestUrl()
    {
        if (!string.Equals(Methods, "get", StringComparison.OrdinalIgnoreCase))
        {
            return Url;
        }
        if (Data == null || Data.Count < 1)
        {
            return Url;
        }
        var paramStr = Data.Select(t => $"{t.Key}={t.Value}");
        return Url+"?"+ string.Join("&",paramStr);
    }
}
