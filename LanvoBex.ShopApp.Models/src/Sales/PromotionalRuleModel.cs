/*
 * Builds display text for a quantity-threshold gift promotion: RuleDesc combines the threshold,
 * every gift's description, an optional stacking limit and the total cap. RuleDesc and GiftDesc
 * cache their text on first read, so properties should be set before reading.
 */
using System.Text;
using LanvoBex.Mobile.Core;

namespace LanvoBex.ShopApp.Models.Sales;

/// <summary>
/// 满赠口径对象
/// </summary>
public class PromotionalRuleModel : IModel
{
    #region 字段

    private string _ruleDesc;
    private string _giftDesc;

    #endregion

    #region 构造函数

    public PromotionalRuleModel()
    {
    }

    #endregion

    #region 公共属性

    public decimal ReachQuantity { get; set; }

    public string ReachUnitName { get; set; }

    public long ReachUnitId { get; set; }

    /// <summary>
    /// 可叠加倍数
    /// </summary>
    public decimal? MaxLoopCount { get; set; }

    public decimal Total { get; set; }

    public bool GiftPromotionIsMixed { get; set; }

    /// <summary>
    /// 赠品
    /// </summary>
    public List<PromotionGiftModel> Gifts { get; set; }

    public string RuleDesc
    {
        get
        {
            // Once built, the cached text is returned even if properties change later.
            if (_ruleDesc != null)
                return _ruleDesc;
            var ruleDescSb = new StringBuilder($"{(GiftPromotionIsMixed ? "指定商品" : "")}数量满{ReachQuantity}{ReachUnitName}即\n赠：{GiftDesc}");
            // A null MaxLoopCount compares as false, so the stacking line is left out, as it is
            // for zero or negatives.
            if (MaxLoopCount > 0)
                ruleDescSb.Append($"\n最大可叠加{MaxLoopCount.Value.Trim()}次");
            ruleDescSb.Append($"\n总限量：{Total}");
            _ruleDesc = ruleDescSb.ToString();
            return _ruleDesc;
        }
    }

    /// <summary>
    /// 所有赠品描述
    /// </summary>
    private string GiftDesc
    {
        get
        {
            // With no Gifts list, null is returned uncached and renders as empty text in RuleDesc.
            if (_giftDesc != null || Gifts == null)
                return _giftDesc;
            // Each gift gives one line, such as a name, then &, then 2 and the unit.
            _giftDesc = string.Join("\n", Gifts.Select(gift => gift.GiftDesc));
            return _giftDesc;
        }
    }

    #endregion
}

/// <summary>
/// 赠品模型
/// </summary>
public class PromotionGiftModel : IModel
{
    /// <summary>
    /// 赠品名称
    /// </summary>
    public string ProductName { get; set; }

    /// <summary>
    /// 赠品单位
    /// </summary>
    public string UnitName { get; set; }

    public long UnitId { get; set; }

    /// <summary>
    /// 赠品数量
    /// </summary>
    public decimal Quantity { get; set; }

    /// <summary>
    /// 赠品描述
    /// </summary>
    public string GiftDesc => $"{ProductName}&{Quantity}{UnitName}";
}
