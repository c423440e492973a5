/*
 * Carries a location or POI lookup result as settable properties. ErrorCode and Error describe a
 * failed lookup. The coordinates are plain doubles, so they read 0 unless set, which also holds on
 * a failed result.
 */
namespace LanvoBex.Mobile.Framework.Services
{
    /// <summary>
    /// 定位结果（高德定位 / POI 搜索的结果）
    /// </summary>
    public class AMapLocationInfo
    {
        public LocationErrorCode ErrorCode { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Error { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string Province { get; set; }

        public string City { get; set; }

        public string District { get; set; }

        public string Street { get; set; }

        public string Address { get; set; }

        public string PoiName { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// 距离（米）
        /// </summary>
        public int Distance { get; set; }
    }
}
