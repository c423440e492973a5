/*
 * Describes one product media item by its path and whether it is a video.
 */
namespace LanvoBex.ShopApp.Models.Sales;

public class ProductPhotoModel : IModel
{
    public string Path { get; set; }
    public bool IsVideo { get; set; }
}
