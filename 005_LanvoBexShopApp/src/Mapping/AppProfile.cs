using AutoMapper;
using LanvoBex.ShopApp.Data.Common;
using LanvoBex.ShopApp.Data.Shops;
using LanvoBex.ShopApp.Models.Photo;

namespace LanvoBex.ShopApp.Mapping;

public class AppProfile : Profile
{
	private void Photo()
	{
		// Server photos map Id to RemoteId and PhotoKey to RemoteKey, and the reverse map below
		// sends those same fields back, so renaming either side must keep both directions in step.
		CreateMap<ShopPhotoDto, PhotoModel>()
			.ForMember(dest => dest.FullPath, option => option.MapFrom(src => src.PhotoUrl))
			.ForMember(dest => dest.RemoteId, option => option.MapFrom(src => src.Id))
			.ForMember(dest => dest.RemoteKey, option => option.MapFrom(src => src.PhotoKey));

		// An upload result carries no id, so RemoteId is left unset here and only the path and key
		// come from the upload.
		CreateMap<UploadImageResultDto, PhotoModel>()
			.ForMember(dest => dest.FullPath, option => option.MapFrom(src => src.FullPath))
			.ForMember(dest => dest.RemoteKey, option => option.MapFrom(src => src.PhotoKey));

		CreateMap<PhotoModel, ShopPhotoDto>()
			.ForMember(dest => dest.PhotoUrl, option => option.MapFrom(src => src.FullPath))
			.ForMember(dest => dest.Id, option => option.MapFrom(src => src.RemoteId))
			.ForMember(dest => dest.PhotoKey, option => option.MapFrom(src => src.RemoteKey));
	}

	public AppProfile()
	{
		Photo();
	}
}
