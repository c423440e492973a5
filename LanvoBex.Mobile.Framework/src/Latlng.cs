/*
 * Holds a latitude and longitude pair, given to the constructor but writable afterwards.
 */
namespace LanvoBex.Mobile.Framework;
public class Latlng
{
    public double Latitude { get; set; }
    public double Longtitude { get; set; }
    public Latlng(double lat, double lng)
    {
        Latitude = lat;
        Longtitude = lng;
    }
}
