using AutoMapper;
using LanvoBex.ShopApp.Data;

namespace LanvoBex.ShopApp.Models;

/// <summary>
/// Login and registration forms to their request bodies.
/// </summary>
public class UserMapperProfile : Profile
{
    public UserMapperProfile()
    {
        // The SMS code travels as CaptchaCode; password login leaves it empty.
        CreateMap<UserLoginInputModel, TokenRequestDto>()
            .ForMember(dest => dest.CaptchaCode, options => options.MapFrom(src => src.VerifyCode));

        // The shop signs in with the registered phone number. A shop not bound to an existing
        // customer sends no customer id.
        CreateMap<UserRegisterDataModel, RegisterRequestDto>()
            .ForMember(dest => dest.UserName, options => options.MapFrom(src => src.PhoneNumber))
            .ForMember(dest => dest.Name, options => options.MapFrom(src => src.Contact))
            .ForMember(dest => dest.CustId, options => options.MapFrom(src => src.CustomerId > 0 ? src.CustomerId : (long?)null))
            .ForMember(dest => dest.CustName, options => options.MapFrom(src => src.CustomerName))
            .ForMember(dest => dest.CaptchaCode, options => options.MapFrom(src => src.VerifyCode))
            .ForMember(dest => dest.CompanyId, options => options.MapFrom(src => src.CompanyId.ToString()))
            .ForMember(dest => dest.AMapPoiId, options => options.Ignore())
            .ForMember(dest => dest.AmapPoiCustomer, options => options.Ignore())
            .ForMember(dest => dest.CustomerPhotos, options => options.Ignore());
    }
}
