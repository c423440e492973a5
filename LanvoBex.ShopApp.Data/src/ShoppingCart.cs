/*
 * Defines the shopping cart exchange types: a cart line with its product, unit, stock and price
 * data and promotion match, a query filter, a line selection, and an update request that either
 * increments or resets a line's quantity.
 */
using LanvoBex.ShopApp.Common;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Data;
/// <summary>
/// One cart line for a customer and price set. Units holds the product's package specs, and
/// Promotion holds the matched promotion for this line.
/// </summary>
public class ShoppingCartItemDto : BaseDto<long>
{
    public long CompanyId { get; set; }
    /// <summary>
    /// 价格套Id
    /// </summary>
    public long PriceSetId { get; set; }
    public long CustomerId { get; set; }

    public long ShopProductId { get; set; }
    public long ShopProductUnitId { get; set; }
    /// <summary>
    /// 商品数量
    /// </summary>
    public decimal Quantity { get; set; } = 0;

    public long ProdId { get; set; }
    public string? PhotoPathUrl { get; set; }
    public string? ProductName { get; set; }

    public bool IsWelnoto { get; set; }
    
    public bool IsWeight { get; set; }
    //商品包装刻度
    public long UnitId { get; set; }
    public string? UnitName { get; set; }
    //包装库存
    public decimal UnitStock { get; set; }
    //商品最小间隔库存
    public decimal MinUnitStock { get; set; }
    public decimal UnitPrice { get; set; }
    //商品最小单位
    public long MinUnitId { get; set; }
    public string? MinUnitName { get; set; }
    //商品最小刻度大小
    public decimal SaleMinFactor { get; set; }
    /// <summary>
    /// 商品包装规格
    /// </summary>
    public List<ProductUnitItemDto> Units { get; set; } = null!;
    /// <summary>
    /// 促销匹配结果
    /// </summary>
    public ProductMatchedPromotion? Promotion { get; set; } = null!;

    /// <summary>
    /// 单规格上下架状态，详情里的
    /// </summary>
    public ProductSaleStatus? SaleStatus { get; set; }
}


/// <summary>
/// Every filter defaults to null. ProductIds travels under the key "ShopProductIds".
/// </summary>
public class ShoppingCartQueryDto
{
    /// <summary>
    /// 根据Id类表
    /// </summary>
    public List<long>? Ids { get; set; } = null;

    public long CompanyId { get; set; }
    public long CustomerId { get; set; }
    /// <summary>
    /// 是否需要称重
    /// </summary>
    public bool? IsWeight { get; set; } = null;

    /// <summary>
    /// 是否是品牌方产品
    /// </summary>
    public bool? IsWelnoto { get; set; } = null;
    [JsonProperty("ShopProductIds")]
    public List<long>? ProductIds { get; set; } = null;
}
/// <summary>
/// Identifies a cart line by its Id together with its product and unit.
/// </summary>
public class ShoppingCartSelectionDto
{
    public long Id { get; set; }
    public long ProductId { get; set; }
    public long UnitId { get; set; }
}

/// <summary>
/// Update request holding either an increment (sent as "IncrementQuantity") or a reset value (sent
/// as "ReSetQuantity").
/// </summary>
public class ShoppingCartUpdateDto
{
    /// <summary>
    /// Parameterless constructor used for deserialization and chained by the other constructor.
    /// </summary>
    public ShoppingCartUpdateDto() { }
    /// <summary>
    /// Fills exactly one quantity field and leaves the other null. For example, (10, 20, 3, true)
    /// sets ChangeQuantity 3, while (10, 20, 3) sets FinalQuantity 3.
    /// </summary>
    public ShoppingCartUpdateDto(long productId, long unitId, int quantity, bool isIncreate = false) : this()
    {
        ProductId = productId;
        UnitId = unitId;
        if (isIncreate)
        {
            ChangeQuantity = quantity;
            return;
        }
        FinalQuantity = quantity;
    }
    /// <summary>
    /// The constructors never set Id, so it stays 0 unless assigned.
    /// </summary>
    public long Id { get; set; }
    
    [JsonProperty("ShopProductId")]
    public long ProductId { get; set; }
    [JsonProperty("ShopProductUnitId")]
    public long UnitId { get; set; }
    [JsonProperty("IncrementQuantity")]
    public int? ChangeQuantity { get; set; }
    [JsonProperty("ReSetQuantity")]
    public int? FinalQuantity { get; set; }
}
