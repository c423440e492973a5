/*
 * Turns one full-gift promotion's rules into display cards, one GiftInfoItemViewModel per rule,
 * held in ActivetysCollection. Each card copies the promotion's start and end times and the rule's
 * loop cap and total limit. It also gets a multi-line Description built from the threshold, the
 * gifts and those limits. Cards are built into a local list first and added with a single
 * AddRange.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.ShopApp.Data.Enums.Promotion;
using LanvoBex.ShopApp.Data.Promotion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LanvoBex.ShopApp.ViewModels.Promotion
{
    /// <summary>
    /// 满多少赠多少的活动详情
    /// </summary>
    public class LimitFullGiftInfoViewModel : RouterViewModel
    {
        private TimesAndRulesItemDto _fullGiftRuleDto { get; set; }
        /// <summary>
        /// Reads _fullGiftRuleDto, so it is valid only once the constructor has stored the DTO; the
        /// rule loop below also relies on it.
        /// </summary>
        public bool IsShowLoopCount => _fullGiftRuleDto.RuleType == PromotionRuleTypeEnum.Repeated;
        public ObservableRangeCollection<GiftInfoItemViewModel> ActivetysCollection { get; set; } = new ObservableRangeCollection<GiftInfoItemViewModel>();
        public LimitFullGiftInfoViewModel(TimesAndRulesItemDto fullGiftRuleDto)
        {
            // Must stay before the loop, because IsShowLoopCount and the description text read
            // this field.
            _fullGiftRuleDto = fullGiftRuleDto;
            // Captured by the lambda and increased after each rule, so the cards are named 活动1,
            // 活动2 and so on in rule order.
            var count = 1;
            var models = new List<GiftInfoItemViewModel>();
            _fullGiftRuleDto.Rules.ForEach(rule =>
            {
                var obj = new GiftInfoItemViewModel
                {
                    ActivetyName = "活动" + count.ToString(),
                    StartTime = _fullGiftRuleDto.StartTime,
                    EndTime = _fullGiftRuleDto.EndTime,
                    MaxLoopCount = rule.MaxLoopCount,
                    TotalLimit = rule.TotalCount,

                };
                var str = new StringBuilder();
                // Repeated rules use the 数量每满 wording and other rules use 数量满. Example: a Repeated
                // rule with Threshold 3 and one gift of quantity 2 gives a 数量每满3件即 line, then a
                // 赠：name &unit*2 line, then the loop-cap line and the total-limit line.
                str.AppendLine($"{(_fullGiftRuleDto.RuleType == PromotionRuleTypeEnum.Repeated ? "数量每满" : "数量满")}{rule.Threshold}件即");
                rule.Gifts.ForEach(gift =>
                {
                    str.AppendLine($"赠：{gift.ProductName} &{gift.UnitName}*{gift.GiftQty}");
                });
                // The loop-cap line appears only for Repeated rules.
                if (IsShowLoopCount)
                {
                    str.AppendLine($"循环上限：最大循环{obj.MaxLoopCount}次");
                }    
                // Uses Append rather than AppendLine, so the description has no trailing line
                // break.
                str.Append($"总限量：{obj.TotalLimit}");

                obj.Description = str.ToString();

                count++;
                models.Add(obj);
                
            });
            ActivetysCollection.AddRange(models);
        }

        /// <summary>
        /// One card per rule. Its properties are plain auto-properties, so setting them after
        /// construction raises no change notifications.
        /// </summary>
        public class GiftInfoItemViewModel : ObservableObject
        {
            public string ActivetyName { get; set; }
            public DateTime StartTime { get; set; }
            /// <summary>
            /// 活动结束时间
            /// </summary>
            public DateTime EndTime { get; set; }

            /// <summary>
            /// 总限量
            /// </summary>
            public double TotalLimit { get; set; }
            /// <summary>
            /// 循环次数
            /// </summary>
            public long MaxLoopCount { get; set; }
            /// <summary>
            /// 活动详情
            /// </summary>
            public string Description { get; set; }
            public ObservableRangeCollection<ActivetyItemProduct> Detail { get; set; }
        }

        public class ActivetyItemProduct : ObservableObject
        {
            public string FullDesc { get; set; }
            public ObservableRangeCollection<GiftDto> Products { get; set; }
        }
    }
}
