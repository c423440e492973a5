/*
 * Gives each caller a new LocationClient with its own native client.
 */
using LanvoBex.Mobile.Framework.ALocation;

namespace LanvoBex.Mobile.Framework.Android.ALocation;

public class LocationFactory : ILocationFactory
{
    public ILocationClient CreateLocationClient()
    {
        return new LocationClient();
    }
}
