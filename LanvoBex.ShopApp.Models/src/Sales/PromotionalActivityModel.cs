/*
 * Describes a promotional activity and its rules. ActivityDesc joins each rule's description with
 * newlines, computes this once on first read and caches it. After that first read, later changes
 * to Rules no longer alter the text.
 */
using LanvoBex.ShopApp.Data.Enums.Products;

namespace LanvoBex.ShopApp.Models.Sales;

public class PromotionalActivityModel : IModel
{
    private string _activityDesc;
    private string _ruleDesc;
    public string ActivityName { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    public string Title { get; set; }
    public string GiftPromotionName { get; set; }
    public GiftRuleType GiftPromotionRuleType { get; set; }
    public List<PromotionalRuleModel> Rules { get; set; }

    /// <summary>
    /// If Rules is null on first read, "" is cached and stays even if Rules is set later.
    /// </summary>
    public string ActivityDesc => _activityDesc ??= RuleDesc ?? "";

    private string RuleDesc
    {
        get
        {
            // A null Rules is not cached here, so a later read sees rules assigned afterward.
            // Rules "A" and "B" give "A\nB".
            if (_ruleDesc != null || Rules == null)
            {
                return _ruleDesc;
            }

            _ruleDesc = string.Join("\n", Rules.Select(r => r.RuleDesc));

            return _ruleDesc;
        }
    }
}
