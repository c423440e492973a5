/*
 * Registers AutoMapper maps between photo DTOs and the app's PhotoModel in both directions, and
 * from the shop management form models to the shop update request. The constructor calls Photo and
 * Shop once each, so all of these maps exist once the profile is added to a configuration. Members
 * not named in a ForMember call map by AutoMapper's same-name convention.
 */
using AutoMapper;
using LanvoBex.ShopApp.Data.Common;
using LanvoBex.ShopApp.Data.Request.Shops;
using LanvoBex.ShopApp.Data.Shops;
using LanvoBex.ShopApp.Models.Photo;
using LanvoBex.ShopApp.Models.Shop;
using LanvoBex.ShopApp.Models.Shop.Cp;
using LanvoBex.ShopApp.Models.Shop.Fb;

namespace LanvoBex.ShopApp.Mapping;

public class AppProfile : Profile
{
	private void Photo()
	{
		// Maps a server photo to the local model: PhotoUrl becomes FullPath, Id becomes RemoteId
		// and PhotoKey becomes RemoteKey.
		CreateMap<ShopPhotoDto, PhotoModel>()
			.ForMember(dest => dest.FullPath, option => option.MapFrom(src => src.PhotoUrl))
			.ForMember(dest => dest.RemoteId, option => option.MapFrom(src => src.Id))
			.ForMember(dest => dest.RemoteKey, option => option.MapFrom(src => src.PhotoKey));

		// Only FullPath and RemoteKey are mapped explicitly here; unlike the map above, RemoteId
		// is left to name matching.
		CreateMap<UploadImageResultDto, PhotoModel>()
			.ForMember(dest => dest.FullPath, option => option.MapFrom(src => src.FullPath))
			.ForMember(dest => dest.RemoteKey, option => option.MapFrom(src => src.PhotoKey));

		// Reverses the first map, so a photo round-trips with the same URL, id and key.
		CreateMap<PhotoModel, ShopPhotoDto>()
			.ForMember(dest => dest.PhotoUrl, option => option.MapFrom(src => src.FullPath))
			.ForMember(dest => dest.Id, option => option.MapFrom(src => src.RemoteId))
			.ForMember(dest => dest.PhotoKey, option => option.MapFrom(src => src.RemoteKey));
	}

	private void Shop()
	{
		// The shop form is saved as an update request; each business line adds its own fields, and
		// the caller sets the photos.
		CreateMap<BaseShopManageModel, UpdateShopDto>()
			.ForMember(dest => dest.CustId, option => option.MapFrom(src => src.Id))
			.ForMember(dest => dest.BussLineId, option => option.MapFrom(src => src.BusinessLine))
			.ForMember(dest => dest.RegionId, option => option.MapFrom(src => src.CurrentRegionId))
			.ForMember(dest => dest.Contactor, option => option.MapFrom(src => src.Linkman))
			.ForMember(dest => dest.Telephone, option => option.MapFrom(src => src.Phone))
			.Include<CpManageModel, UpdateShopDto>()
			.Include<FbManageModel, UpdateShopDto>();
		// CP forms add area, oil shelf count, ground promotion count and the independent cashier
		// flag. Through the Include calls above, the base form's id, business line, region,
		// contact and phone rules also apply when a CpManageModel is mapped.
		CreateMap<CpManageModel, UpdateShopDto>()
			.ForMember(dest => dest.TakeArea, option => option.MapFrom(src => src.Area))
			.ForMember(dest => dest.OilShelfNum, option => option.MapFrom(src => src.OilShelfCount))
			.ForMember(dest => dest.OilGroundPromotion, option => option.MapFrom(src => src.OilGroundPromotionCount))
			.ForMember(dest => dest.IndependentCheckstand, option => option.MapFrom(src => src.IndependentCashier));
		// FB forms add only per-capita consumption on top of the base rules.
		CreateMap<FbManageModel, UpdateShopDto>()
			.ForMember(dest => dest.PerConsumption, option => option.MapFrom(src => src.PerCapitaConsumption));
	}

	public AppProfile()
	{
		Photo();
		Shop();
	}
}
