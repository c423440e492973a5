/*
 * Location options with defaults: locate once, a ten-second interval, move the camera, and a named
 * point icon.
 */
namespace LanvoBex.Mobile.Framework;
public class LocationFlavor
{
    public bool IsLocatedOnce { get; set; } = true;
    public TimeSpan TimeInterval { get; set; } = TimeSpan.FromSeconds(10);
    public bool IsMoveCamera { get; set; } = true;
    public ImageSource Icon { get; set; } = "icon_location_point";
}
