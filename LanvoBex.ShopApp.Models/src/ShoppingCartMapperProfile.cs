/*
 * Configures AutoMapper to turn a server cart item into a ShoppingCartItemModel, and a cart model
 * back into a settlement line. The forward map renames fields, converts stock from the minimum
 * unit into the sale unit, and builds a unit description and a gift summary. It also splits the
 * item's quantity into priced sections via GetSections. Those sections carry the flash-sale,
 * special-price and original-price portions. The model's Quantity later sums them, and that sum is
 * what the reverse map sends as Qty.
 */
using AutoMapper;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Request.Orders;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

namespace LanvoBex.ShopApp.Models
{
    public class ShoppingCartMapperProfile : Profile
    {
        public ShoppingCartMapperProfile()
        {
            CreateMap<ShoppingCartItemDto, ShoppingCartItemModel>()
                .ForMember(dest => dest.ProductId, options => options.MapFrom(src => src.ShopProductId))
                .ForMember(dest => dest.UnitId, options => options.MapFrom(src => src.ShopProductUnitId))
                .ForMember(dest => dest.Image, options => options.MapFrom(src => src.PhotoPathUrl))
                .ForMember(dest => dest.Name, options => options.MapFrom(src => src.ProductName))
                .ForMember(dest => dest.Price, options => options.MapFrom(src => src.UnitPrice))
                .ForMember(dest => dest.Stock, options => options.MapFrom(src => Math.Round(src.MinUnitStock * src.SaleMinFactor, 2)))
                .ForMember(dest => dest.Factor, options => options.MapFrom(src => src.SaleMinFactor))
                .ForMember(dest => dest.Description, options => options.MapFrom(src => GetUnitDescription(src)))
                .ForMember(dest => dest.Sections, options => options.MapFrom(src => GetSections(src)))
                .ForMember(dest => dest.Gifts, options => options.MapFrom(GetGifts))
                ;

            // A settlement line sends the cart line's shop product, its unit and the total of its
            // sections.
            CreateMap<ShoppingCartItemModel, SettleProductDetailParam>()
                .ForMember(dest => dest.ShopProductId, options => options.MapFrom(src => src.ProductId))
                .ForMember(dest => dest.ShopProductUnitId, options => options.MapFrom(src => src.UnitId))
                .ForMember(dest => dest.Qty, options => options.MapFrom(src => src.Quantity));
        }

        private ObservableCollection<ShoppingCartSectionModel> GetSections(ShoppingCartItemDto dto)
        {
            // 加入购物车，单个商品合计
            ObservableCollection<ShoppingCartSectionModel> results = new();
            try
            {
                
                // Without a promotion, the whole quantity forms one ordinary section at the unit
                // price with no upper limit.
                if (dto.Promotion == null)
                {
                    results.Add(new ShoppingCartSectionModel()
                    {
                        ProductId = dto.ProdId,
                        UnitId = dto.UnitId,
                        IsPromotion = false,
                        Quantity = (int)dto.Quantity,
                        Price = dto.UnitPrice,
                        MaximumQuantity = int.MaxValue,
                        Tags = new(),

                    });
                }
                else
                {
                    // promotionQuantity starts at the full quantity and is reduced by each
                    // promotional section, so the remainder is billed at the original price. For
                    // example, 10 units with 3 flash-sale and 4 special-price matches give
                    // sections of 3, 4 and 3.
                    var promotionQuantity = (int)dto.Quantity;
                    // 秒杀价格
                    if (dto.Promotion.MatchMiaoshaCount > 0)
                    {
                        // The flash-sale section takes the matched count rounded to a whole
                        // number, and uses the flash-sale limit as its maximum. A limit above zero
                        // also adds the purchase-limit tag and text.
                        var item = new ShoppingCartSectionModel()
                        {
                            ProductId = dto.ProdId,
                            UnitId = dto.UnitId,
                            IsPromotion = true,
                            Quantity = (int)Math.Round(dto.Promotion.MatchMiaoshaCount, 0),
                            Price = dto.Promotion.MiaoshaPrice,
                            MaximumQuantity = (int)Math.Round(dto.Promotion.MiaoshaLimitCount, 0),
                            Description = dto.Promotion.MiaoshaLimitCount > 0 ? $"限购{dto.Promotion.MiaoshaLimitCount}件" : "",
                            Tags = new() { "限时秒杀" }
                        };
                        if (dto.Promotion.MiaoshaLimitCount > 0)
                        {
                            item.Tags.Add("限购");
                        }
                        results.Add(item);
                        promotionQuantity -= item.Quantity;
                    }

                    // 特价
                    if (dto.Promotion.MatchSpecialCount > 0)
                    {
                        var item = new ShoppingCartSectionModel()
                        {
                            ProductId = dto.ProdId,
                            UnitId = dto.UnitId,
                            IsPromotion = true,
                            Quantity = (int)Math.Round(dto.Promotion.MatchSpecialCount, 0),
                            Price = dto.Promotion.SpecialPrice,
                            MaximumQuantity = (int)Math.Round(dto.Promotion.SpecialLimitCount, 0),
                            Tags = new() { "限时特价" }
                        };

                        // Collects the minimum-purchase and limit notes, which Splice receives
                        // with a full-width bar as separator to form the section description.
                        List<string> descriptions = new();
                        if (dto.Promotion.SpecialMinBuyCount > 0)
                        {
                            descriptions.Add($"{dto.Promotion.SpecialMinBuyCount}件起购");
                        }

                        if (dto.Promotion.SpecialLimitCount > 0)
                        {
                            item.Tags.Add("限购");
                            descriptions.Add($"限购{dto.Promotion.SpecialLimitCount}件");
                        }

                        item.Description = descriptions.Splice("｜");

                        // A special-price count that rounds to 0 adds no section and leaves
                        // promotionQuantity unchanged.
                        if (item.Quantity > 0)
                        {
                            results.Add(item);
                            promotionQuantity -= item.Quantity;
                        }
                    }

                    // 原价
                    if (promotionQuantity > 0)
                    {
                        // Only a positive remainder gets an original-price section. When the
                        // promotional counts reach or exceed the quantity, there is none.
                        var item = new ShoppingCartSectionModel()
                        {
                            ProductId = dto.ProdId,
                            UnitId = dto.UnitId,
                            IsPromotion = false,
                            Quantity = promotionQuantity,
                            MinimumQuantity = 1,
                            MaximumQuantity = int.MaxValue,
                            Price = dto.Promotion.OrgPrice,
                            Tags=new()
                        };
                        results.Add(item);
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure while building sections is only logged, and whatever sections were
                // added before it are still returned.
                Debug.WriteLine(ex);
            }
            if (results.Count > 0)
            {
                // The gift tag goes on the first section only. Every section is created with its
                // own Tags list, so results[0].Tags is never null here.
                if (dto.Promotion?.Gifts?.Count > 0)
                {
                    results[0].Tags.Add("限时满赠");
                }
                // IsLast is set on the final section only. With no sections nothing is marked, and
                // an empty collection is returned.
                results.LastOrDefault().IsLast = true;
            }
            return results;
        }
        private static string GetUnitDescription(ShoppingCartItemDto dto)
        {
            if (dto == null)
            {
                return string.Empty;
            }

            // A line sold in its minimum unit just shows that unit. Otherwise the description
            // gives how many minimum units one sale unit holds, e.g. box with bottle at factor
            // 0.25 gives box/4bottle.
            if (dto.UnitId == dto.MinUnitId)
            {
                return dto.UnitName;
            }
            return $"{dto.UnitName}/{Math.Round(1M / dto.SaleMinFactor, 2):0.##}{dto.MinUnitName}";
        }

        private static decimal GetUnitStock(ShoppingCartItemDto dto)
        {
            return dto.MinUnitStock * dto.SaleMinFactor;
        }

        private static string GetGifts(ShoppingCartItemDto source, ShoppingCartItemModel dest, object obj, ResolutionContext context)
        {
            // Each gift becomes name, x, quantity and unit run together, e.g. Cupx2pcs, and the
            // list goes to Splice with a semicolon separator. Without gifts the summary is empty.
            if (source.Promotion?.Gifts?.Count > 0)
            {
                return source.Promotion.Gifts.Select(t => $"{t.ProductName}x{t.Quantity}{t.UnitName}").Splice(";");
            }
            return string.Empty;
        }

        private static List<string> GeTags(ShoppingCartItemDto source, ShoppingCartItemModel dest, object obj, ResolutionContext context)
        {
            List<string> tags = new();
            if (source.Promotion != null)
            {
                if (source.Promotion.MiaoshaId > 0)
                {
                    tags.Add("限时秒杀");
                }
                if (source.Promotion.SpecialId > 0)
                {
                    tags.Add("限时特价");
                }

                if (source.Promotion.GiftPromotionId > 0)
                {
                    tags.Add("限时满赠");
                }

                if (source.Promotion.MiaoshaLimitCount + source.Promotion.SpecialLimitCount > 0)
                {
                    tags.Add("限购");
                }
            }
            return tags;
        }
    }
}
