/*
 * Adapts the general photo model to IPhoto by exposing FullPath as PhotoPath.
 */
using LanvoBex.Mobile.Shared.Views.Photo;

namespace LanvoBex.ShopApp.Models.Photo;

public class PhotoModel : General.PhotoModel, IPhoto
{
	public string PhotoPath => FullPath;
}
