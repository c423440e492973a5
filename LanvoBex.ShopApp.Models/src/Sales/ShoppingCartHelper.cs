/*
 * Splits one cart line into display sections for a flash-sale price, a special price and the
 * regular price, in that order. Each section has its own price, quantity bounds, description and
 * tags. One overload reads each kind's quantity straight from a ShoppingCartItemDetailDto. The
 * other starts from a total quantity in a ProductMatchedPromotion and gives the regular section
 * whatever the two promotions do not cover. Both mark the final section with IsLast, and either
 * can return an empty list when no section is built.
 */
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data;

namespace LanvoBex.ShopApp.Models.Sales
{
    public class ShoppingCartHelper
    {
        /// <summary>
        /// Each section takes its quantity from its own dto field, so the section quantities are
        /// independent of one another and of any overall total.
        /// </summary>
        public static List<ShoppingCartSectionModel> GetSections(ShoppingCartItemDetailDto dto)
        {
            var sections = new List<ShoppingCartSectionModel>();
            // The flash-sale section comes first. Its limit description and extra limit tag appear
            // only when the limit count is positive; otherwise the description is empty.
            if (dto.MiaoshaQty > 0)
            {
                var section = new ShoppingCartSectionModel
                {
                    ProductId = dto.ProductId,
                    UnitId = dto.UnitId,
                    IsPromotion = true,
                    Quantity = dto.MiaoshaQty.Round(),
                    Price = dto.MiaoshaPrice,
                    MaximumQuantity = dto.MiaoshaLimitCount.Round(),
                    Description = dto.MiaoshaLimitCount > 0 ? $"限购{dto.MiaoshaLimitCount}件" : "",
                    Tags = new List<string> { "限时秒杀" }
                };

                if (dto.MiaoshaLimitCount > 0)
                {
                    section.Tags.Add("限购");
                }

                sections.Add(section);
            }

            if (dto.SpecialQty > 0)
            {
                var section = new ShoppingCartSectionModel
                {
                    ProductId = dto.ProductId,
                    UnitId = dto.UnitId,
                    IsPromotion = true,
                    Quantity = dto.SpecialQty.Round(),
                    Price = dto.SpecialPrice,
                    MaximumQuantity = dto.SpecialLimitCount.Round(),
                    Tags = new List<string> { "限时特价" }
                };
                var descItems = new List<string>();
                // The start count and the limit count each add a description piece only when
                // positive, so with neither, Splice receives an empty list.
                if (dto.SpecialStartCount > 0)
                {
                    descItems.Add($"{dto.SpecialStartCount}件起购");
                }
                if (dto.SpecialLimitCount > 0)
                {
                    descItems.Add($"限购{dto.SpecialLimitCount}件");
                    section.Tags.Add("限购");
                }

                section.Description = descItems.Splice("｜");
                // Unlike the flash-sale section, this one is checked again after rounding, so a
                // positive SpecialQty whose rounded value is 0 adds no section.
                if (section.Quantity > 0)
                {
                    sections.Add(section);
                }
            }

            // The regular section uses the original price, with a minimum of 1 and Int32.MaxValue
            // as an effectively unbounded maximum.
            if (dto.Quantity > 0)
            {
                var section = new ShoppingCartSectionModel()
                {
                    ProductId = dto.ProductId,
                    UnitId = dto.UnitId,
                    IsPromotion = false,
                    Quantity = dto.Quantity.Round(),
                    MinimumQuantity = 1,
                    MaximumQuantity = Int32.MaxValue,
                    Price = dto.OriginalPrice,
                    Tags = new List<string>()
                };
                sections.Add(section);
            }

            // The count check ensures a last element exists. IsLast then marks whichever section
            // ended up final.
            if (sections.Count > 0)
            {
                sections.LastOrDefault()!.IsLast = true;
            }

            return sections;
        }

        /// <summary>
        /// Here the regular quantity is derived as the total minus the promotional quantities
        /// actually added. Example: Quantity 10, MatchMiaoshaCount 3 and MatchSpecialCount 4 yield
        /// sections of 3, 4 and 3.
        /// </summary>
        public static List<ShoppingCartSectionModel> GetSections(int productId, int unitId,
            ProductMatchedPromotion dto)
        {
            var sections = new List<ShoppingCartSectionModel>();
            // The cast drops any fractional part of the total before the promotional quantities
            // are subtracted.
            var quantity = (int)dto.Quantity;
            if (dto.MatchMiaoshaCount > 0)
            {
                // Math.Round without a mode argument rounds midpoints to even, so a count of 2.5
                // becomes 2 and 3.5 becomes 4.
                var section = new ShoppingCartSectionModel
                {
                    ProductId = productId,
                    UnitId = unitId,
                    IsPromotion = true,
                    Quantity = (int)Math.Round(dto.MatchMiaoshaCount, 0),
                    Price = dto.MiaoshaPrice,
                    MaximumQuantity = (int)Math.Round(dto.MiaoshaLimitCount, 0),
                    Description = dto.MiaoshaLimitCount > 0 ? $"限购{dto.MiaoshaLimitCount}件" : ""
                };
                sections.Add(section);
                quantity -= section.Quantity;
            }

            if (dto.MatchSpecialCount > 0)
            {
                var section = new ShoppingCartSectionModel
                {
                    ProductId = productId,
                    UnitId = unitId,
                    IsPromotion = true,
                    Quantity = (int)Math.Round(dto.MatchSpecialCount, 0),
                    Price = dto.SpecialPrice,
                    MaximumQuantity = (int)Math.Round(dto.SpecialLimitCount, 0)
                };
                var descItems = new List<string>();
                if (dto.SpecialMinBuyCount > 0)
                {
                    descItems.Add($"{dto.SpecialMinBuyCount}件起购");
                }
                if (dto.SpecialLimitCount > 0)
                {
                    descItems.Add($"限购{dto.SpecialLimitCount}件");
                }
                section.Description = descItems.Splice("｜");
                // Only a special section that is kept reduces the remaining quantity.
                if (section.Quantity > 0)
                {
                    sections.Add(section);
                    quantity -= section.Quantity;
                }
            }

            // A remainder of zero or less means the promotions cover the whole total, so no
            // regular section is added.
            if (quantity > 0)
            {
                var section = new ShoppingCartSectionModel
                {
                    ProductId = productId,
                    UnitId = unitId,
                    IsPromotion = false,
                    Quantity = quantity,
                    MinimumQuantity = 1,
                    MaximumQuantity = Int32.MaxValue,
                    Price = dto.OrgPrice
                };
                sections.Add(section);
            }

            if (sections.Count > 0)
            {
                sections.LastOrDefault()!.IsLast = true;
            }

            return sections;
        }
    }
}
