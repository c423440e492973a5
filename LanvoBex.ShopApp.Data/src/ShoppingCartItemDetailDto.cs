/*
 * Holds one priced cart line after calculation, with flash-sale, special-price and gift
 * breakdowns.
 */
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data;
public class ShoppingCartItemDetailDto
{
    /// <summary>
    /// 条目类型0=普通产品、1=赠品本身、2=非整件赠品
    /// </summary>
    public int ItemType { get; set; } = 0;


    [JsonProperty("ShopProductId")]
    public long ProductId { get; set; }
    [JsonProperty("ShopProductUnitId")]
    public long UnitId { get; set; }
    public string? ProdName { get; set; }
    public string? UnitName { get; set; }
    /// <summary>
    /// Quantity travels under the key "Qty", while ProductId and UnitId use the "ShopProduct…"
    /// keys.
    /// </summary>
    [JsonProperty("Qty")]
    public decimal Quantity { get; set; }
    public decimal OriginalPrice { get; set; }
    public decimal Price { get; set; }

    /// <summary>
    /// Flash-sale group: a flag, price, quantity in the sale unit and in the minimum unit, and the
    /// purchase limit.
    /// </summary>
    public bool IsMiaosha { get; set; }
    public decimal MiaoshaPrice { get; set; }
    public decimal MiaoshaQty { get; set; }
    public decimal MiaoshaMinUnitQty { get; set; }
    //限购数量
    public decimal MiaoshaLimitCount { get; set; }

    /// <summary>
    /// Special-price group, built like the flash-sale group and adding a start (threshold) count.
    /// </summary>
    public bool IsSpecial { get; set; }
    public decimal SpecialPrice { get; set; }
    public decimal SpecialQty { get; set; }
    public decimal SpecialMinUnitQty { get; set; }
    /// 促销活动起算数量（活动门槛数量）
    public decimal SpecialStartCount { get; set; }
    /// 限购数量
    public decimal SpecialLimitCount { get; set; }
    /// <summary>
    /// Gift flags, kept alongside ItemType as separate fields.
    /// </summary>
    public bool IsGift { get; set; }
    public bool IsWholeGift { get; set; }
}
