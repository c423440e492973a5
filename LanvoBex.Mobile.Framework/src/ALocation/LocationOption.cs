/*
 * Enums for location mode and purpose, and the option bag a location client is configured with;
 * defaults are high accuracy, a 20-second interval, repeated fixes, no address, and cache fallback
 * on.
 */
namespace LanvoBex.Mobile.Framework.ALocation
{
    /// <summary>
    /// 定位模式
    /// </summary>
    public enum LocationMode
    {
        HighAccuracy,
        Normal,
        LowPower

    }

    public enum LocationPurpose
    {
        None,
        SignIn,
        Transport,
        Sport
    }
    /// <summary>
    /// 定位配置
    /// </summary>
    public class LocationOption
    {

        public LocationMode Mode { get; set; } = LocationMode.HighAccuracy;

        public System.TimeSpan? Interval { get; set; } = System.TimeSpan.FromSeconds(20);

        public bool IsLocationOnce { get; set; } = false;

        public bool IsNeedAddress { get; set; } = false;

        public bool UseCache { get; set; } = true;

        public bool RunningBackground { get; set; }
    }
}
