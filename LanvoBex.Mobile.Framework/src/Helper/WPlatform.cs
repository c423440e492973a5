/*
 * Process-wide holder for platform factories: Init copies the location and app-service factories
 * from a Configraution into a new static instance, Instance returns null until Init runs, and each
 * later Init replaces it.
 */
using LanvoBex.Mobile.Framework.ALocation;

namespace LanvoBex.Mobile.Framework.Helper;

public class WPlatform
{
    private static WPlatform _instance;
    private WPlatform(Configraution configraution)
    {
        LocationFactory = configraution.LocationFactory;
        AppServiceFactory = configraution.AppServiceFactory;
    }

    public static WPlatform Instance => _instance;

    public static void Init(Configraution configraution)
    {
        _instance = new WPlatform(configraution);
    }
    public ILocationFactory LocationFactory { get; }
    public IPlatformAppServiceFactory AppServiceFactory { get; }

    public class Configraution
    {
        public ILocationFactory LocationFactory { get; set; }
        public IPlatformAppServiceFactory AppServiceFactory { get; set; }
    }
}
