/*
 * Returns the given image URL, or a local placeholder path when it is blank.
 */
namespace LanvoBex.ShopApp.Blazor;

public class ImageHelper
{
    public static string GetProductImage(string url)
    {
        if (!string.IsNullOrWhiteSpace(url))
            return url;
        return "images/img_placeholder.svg";
    }
}
