/*
 * Holds the price, quantity and purchase limits of one ordered product, and builds a short limit
 * text from them. IsPromotionSale is worked out on each read, but Desc is built on its first read
 * and then cached in _desc. Later changes to the limit or unit properties do not change Desc.
 */
using System.Text;

namespace LanvoBex.ShopApp.Models.Orders;

/// <summary>
///     下单时，商品的价格，模型
/// </summary>
public class OrderDetailProductPriceModel
{
    /// <summary>
    ///     原价
    /// </summary>
    public decimal OriginalPrice { get; set; }

    /// <summary>
    ///     价格
    /// </summary>
    public decimal Price { get; set; }

    /// <summary>
    ///     数量
    /// </summary>
    public decimal Quantity { get; set; }

    /// <summary>
    ///     最小起购量
    /// </summary>
    public decimal? MinPurchaseQty { get; set; }

    /// <summary>
    ///     单位
    /// </summary>
    public long UnitId { get; set; }

    public string UnitName { get; set; }
    /// <summary>
    ///     单次限购量
    /// </summary>
    public decimal? LimitPurchaseQty { get; set; }

    /// <summary>
    ///     总限购量
    /// </summary>
    public decimal? TotalLimitPurchaseQty { get; set; }

    /// <summary>
    ///     销售金额
    /// </summary>
    public decimal TotalAmount { get; set; }

    /// <summary>
    ///     配送实发数量=Quantity-签收未成交数量
    /// </summary>
    public string RealDeliverQuantity { get; set; }

    /// <summary>
    ///     签收未成交数量=采购量-成交量
    /// </summary>
    public string SignReceivingQuantity { get; set; }

    /// <summary>
    ///     是否是特惠活动
    /// </summary>
    public bool IsPromotionSale => OriginalPrice != Price && OriginalPrice > 0;


    /// <summary>
    ///     是否是最后一行
    /// </summary>
    public bool IsLast { get; set; }
    /// <summary>
    ///     描述
    /// </summary>
    private string _desc;
    public string Desc
    {
        get
        {
            // Any non-null cached value is returned, even an empty result.
            if (_desc is { })
            {
                return _desc;
            }

            StringBuilder stringBuilder = new StringBuilder();

            // A `is > 0` pattern is false for null, so missing and non-positive limits add no
            // text.
            if (this.MinPurchaseQty is > 0)
            {
                stringBuilder.Append($"{MinPurchaseQty}{UnitName}起购");
            }

            // The " | " separator is always added, so when MinPurchaseQty is absent the text
            // starts with it. For example, MinPurchaseQty 5, LimitPurchaseQty 10 and UnitName "箱"
            // give "5箱起购 | 限购10箱".
            if (this.LimitPurchaseQty is > 0)
            {
                stringBuilder.Append($" | 限购{LimitPurchaseQty}{UnitName}");
            }

            if (this.TotalLimitPurchaseQty is > 0)
            {
                stringBuilder.Append($" | 总限购量：{TotalLimitPurchaseQty}{UnitName}");
            }

            _desc = stringBuilder.ToString();

            return _desc;
        }
    }

    /// <summary>
    /// Returns this same instance unchanged.
    /// </summary>
    public OrderDetailProductPriceModel Run()
    {
        return this;
    }
}
