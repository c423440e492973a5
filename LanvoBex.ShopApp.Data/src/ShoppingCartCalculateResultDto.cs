/*
 * Holds cart totals and per-line priced details, plus free-freight progress.
 */
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data;
/// <summary>
/// JSON keys differ from the C# names: TotalOriginalAmount, AllDiscountAmount and SubTotalAmount
/// map to OriginalAmount, DiscountAmount and TotalAmount.
/// </summary>
public class ShoppingCartCalculateResultDto
{
    [JsonProperty("TotalOriginalAmount")]
    public decimal OriginalAmount { get; set; }
    [JsonProperty("AllDiscountAmount")]
    public decimal DiscountAmount { get; set; }
    [JsonProperty("SubTotalAmount")]
    public decimal TotalAmount { get; set; }
    
    /// <summary>
    /// Freight and the lists keep their own names on the wire.
    /// </summary>
    public decimal Freight { get; set; }
    public List<ShoppingCartItemDetailDto> Details { get; set; } = null!;

    public ShoppingCartFreightTogetherDto FreightTogether { get; set; } = null!;
}

/// <summary>
/// MoneyOrQtyName tells whether the free-freight threshold and the remaining shortfall are amounts
/// or quantities. Both values are nullable.
/// </summary>
public class ShoppingCartFreightTogetherDto
{
    /// <summary>
    /// 免运费活动是否显示
    /// </summary>
    public bool IsNeedDisplay { get; set; }
    /// <summary>
    /// 区分金额还是数量的参数名称
    /// </summary>
    public string MoneyOrQtyName { get; set; }
    /// <summary>
    /// 若绑金额，返回满足多少金额合并[订单总金额]
    /// </summary>
    public decimal? FreeMoneyOrQty { get; set; }
    /// <summary>
    /// 若绑金额，显示还差多少金额可免运费[订单总金额]
    /// </summary>
    public decimal? ShortMoneyOrQty { get; set; }
}
