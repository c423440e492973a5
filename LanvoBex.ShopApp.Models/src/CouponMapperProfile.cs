using AutoMapper;
using LanvoBex.ShopApp.Data;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// Coupons offered for receiving and coupons already received map to one list model; a received
/// coupon is always granted and carries the coupon's id, by which its product list is searched.
/// </summary>
public class CouponMapperProfile : Profile
{
    public CouponMapperProfile()
    {
        CreateMap<CouponItemDto, CouponItemDataModel>()
            .ForMember(dest => dest.Granted, options => options.MapFrom(src => src.CustomerStatistics != null && src.CustomerStatistics.ReveiveCount > 0));
        CreateMap<ReceivedCouponItemDto, CouponItemDataModel>()
            .ForMember(dest => dest.Id, options => options.MapFrom(src => src.CouponId))
            .ForMember(dest => dest.Granted, options => options.MapFrom(src => true));
    }
}
