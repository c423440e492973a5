/*
 * Maps lookup DTOs into GenericPickDataModel for pickers. Plain lookups map by matching names,
 * while branch lookups also carry CompanyId and DistributorId in a Properties dictionary built new
 * for each mapped item.
 */
using System.Collections.Generic;
using AutoMapper;
using LanvoBex.Mobile.Shared.Components;
using LanvoBex.ShopApp.Data;

namespace LanvoBex.ShopApp.Mapping
{
	public class GenericPickProfile : Profile
	{
		public GenericPickProfile()
		{
			CreateMap<GenericLookupDto, GenericPickDataModel>();
			CreateMap<BranchLookupDto, GenericPickDataModel>()
				.ForMember(dest => dest.Properties, options => options.MapFrom(src => GetExtendProperties(src)));
		}

		private static Dictionary<string, object> GetExtendProperties(BranchLookupDto branch)
		{
			return new Dictionary<string, object>
			{
				["CompanyId"] = branch.CompanyId,
				["DistributorId"] = branch.DistributorId
			};
		}
	}
}
