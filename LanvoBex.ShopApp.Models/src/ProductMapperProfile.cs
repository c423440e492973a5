/*
 * Configures AutoMapper conversions from product, SKU, unit, photo, price and product-line DTOs
 * into the shop app's view models. Most maps rely on matching property names, while the SKU and
 * product maps add member rules backed by the static helpers below. Mapping a ProductItemDto calls
 * GetUnits, which goes back into the mapper to convert each SKU with the SKU map, whose promotion
 * price comes from GetPromotionPrice. The helpers read only the source DTO and keep no state.
 */
using System.Collections.ObjectModel;
using AutoMapper;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Product;
using LanvoBex.ShopApp.Models.Sales;

namespace LanvoBex.ShopApp.Models;

public class ProductMapperProfile : Profile
{
    public ProductMapperProfile()
    {
        CreateMap<ProductCategoryDto, ProductCategoryItemModel>();
        CreateMap<ProductAttributeLookupDto, ProductCategoryItemModel>();
        // The DTO's Price becomes OriginalPrice, while the DTO's OriginalPrice goes to
        // PromotionOriginalPrice; the minimum buy quantity comes from the SKU's promotion.
        CreateMap<ProductSkuItemDto, ProductUnitDataModel>()
            .ForMember(dest => dest.OriginalPrice, options => options.MapFrom(src => src.Price))
            .ForMember(dest => dest.PromotionPrice, options => options.MapFrom(GetPromotionPrice))
            .ForMember(dest => dest.PromotionOriginalPrice, options => options.MapFrom(src => src.OriginalPrice))
            .ForMember(dest => dest.MinimumBuyQuantity, options => options.MapFrom(src => src.Promotion.SpecialMinBuyCount));

        // product
        CreateMap<ProductItemDto, ProductItemDataModel>()
            .ForMember(dest => dest.MinUnitId, options => options.MapFrom(src => GetUnit(src, ProductUnitType.LittleUnit).UnitId))
            .ForMember(dest => dest.AuxUnitId, options => options.MapFrom(src => GetUnit(src, ProductUnitType.AuxUnit).UnitId))
            .ForMember(dest => dest.MinUnitFactor,
                options => options.MapFrom(src => GetUnit(src, ProductUnitType.LittleUnit).UnitFactor))
            .ForMember(dest => dest.AuxUnitFactor,
                options => options.MapFrom(src => GetUnit(src, ProductUnitType.AuxUnit).UnitFactor))
            .ForMember(dest => dest.Units, options => options.MapFrom(GetUnits))
            .ForMember(dest => dest.Image, options => options.MapFrom(src => src.MainImageUrl))
            .ForMember(dest => dest.AvailableStock, options => options.MapFrom(src => src.TotalStock))
            .ForMember(dest => dest.Tags, options => options.MapFrom(src => GetTags(src)))
            .ForMember(dest => dest.HasCoupon, options => options.MapFrom(src => GetHasCoupon(src)));
        CreateMap<ProductUnitItemDto, ProductUnitDataModel>();

        // product detail
        CreateMap<ProductPhotoDto, ProductPhotoModel>()
            .ForMember(dest => dest.Path, options => options.MapFrom(src => src.PhotoPathUrl));
        CreateMap<ProductUnitPriceDto, ProductUnitPriceModel>();

        //line
        CreateMap<ExtendProductLineItemDto, ProductCategoryItemModel>()
            .ForMember(dest => dest.Image, options => options.MapFrom(src => src.ImageUrl));
    }

    /// <summary>
    /// Returns the first unit of the given type, or null when the DTO, its Units or a matching unit
    /// is missing; the product map reads UnitId and UnitFactor from it inside expression-based
    /// MapFrom calls, which AutoMapper evaluates null-safely, so a missing unit leaves the member
    /// at its default.
    /// </summary>
    private static ProductUnitItemDto GetUnit(ProductBaseDto dto, ProductUnitType type)
    {
        return dto?.Units?.FirstOrDefault(t => t.UnitType == type);
    }

    private static bool GetHasCoupon(ProductItemDto dto)
    {
        // A product without SKUs has no coupon.
        if (dto.Skus == null || dto.Skus.Count == 0)
        {
            return false;
        }

        // A SKU with no promotion counts as having no coupon.
        return dto.Skus.Any(t => t.Promotion?.HaveCoupon ?? false);
    }


    /// <summary>
    /// Adds at most one tag per promotion kind found on any SKU, always in the order flash-sale
    /// price, special price, gift promotion; a product with null Skus gets an empty collection.
    /// </summary>
    private static ObservableCollection<string> GetTags(ProductItemDto dto)
    {
        var tags = new ObservableCollection<string>();
        if (dto.Skus == null)
        {
            return tags;
        }

        var promotions = dto.Skus.Select(t => t.Promotion);
        // On a null promotion the lifted comparison is false, so SKUs without a promotion never
        // add a tag.
        if (promotions.Any(t => t?.MiaoshaPrice > decimal.Zero))
        {
            tags.Add("限时秒杀");
        }

        if (promotions.Any(t => t?.SpecialPrice > decimal.Zero))
        {
            tags.Add("限时特价");
        }

        if (promotions.Any(t => t?.GiftPromotionId > 0))
        {
            tags.Add("限时满赠");
        }

        return tags;
    }

    /// <summary>
    /// Maps the SKUs through the context's mapper, then sets each SKU's Factor from the unit whose
    /// Id equals the SKU Id, using the two factors GetFactors derives from the unit list.
    /// </summary>
    private static ObservableCollection<ProductUnitDataModel> GetUnits(ProductBaseDto dto, ProductBaseDataModel model,
        object obj, ResolutionContext context)
    {
        var skus = context.Mapper.Map<List<ProductUnitDataModel>>(dto.Skus);
        var (minFactor, auxFactor) = dto.Units.GetFactors();
        foreach (var sku in skus)
        {
            dto.Units.FindOne(t => t.Id == sku.Id, unit =>
            {
                // Example: minFactor 12 and auxFactor 4 give LittleUnit 1, BasicUnit 12 and
                // AuxUnit 3; any other unit type gets 0.
                sku.Factor = unit.UnitType switch
                {
                    ProductUnitType.LittleUnit => decimal.One,
                    ProductUnitType.BasicUnit => minFactor,
                    ProductUnitType.AuxUnit => minFactor / auxFactor,
                    _ => decimal.Zero
                };
            });
        }
        var observeSkus = new ObservableCollection<ProductUnitDataModel>(skus);
        return observeSkus;
    }

    /// <summary>
    /// Flash-sale price takes priority over special price, e.g. MiaoshaPrice 0 with SpecialPrice
    /// 8.5 returns 8.5; returning 0 makes DisplayPrice fall back to OriginalPrice.
    /// </summary>
    private static decimal GetPromotionPrice(ProductSkuItemDto source, ProductUnitDataModel dest, decimal arg3,
        ResolutionContext context)
    {
        if (source.Promotion?.MiaoshaPrice > decimal.Zero)
        {
            return source.Promotion.MiaoshaPrice;
        }

        if (source.Promotion?.SpecialPrice > decimal.Zero)
        {
            return source.Promotion.SpecialPrice;
        }

        return decimal.Zero;
    }
}
