/*
 * Carries a reverse-geocoding result. Error builds a result with only the error code set, leaving
 * Address, Province, City and District null.
 */
namespace LanvoBex.Mobile.Framework.Services
{
    /// <summary>
    /// 逆地理编码结果（经纬度转地址）
    /// </summary>
    public class RegeoCodeAddress
    {
        public SearchErrorCode ErrorCode { get; set; }

        public string Address { get; set; }

        public string Province { get; set; }

        public string City { get; set; }

        public string District { get; set; }

        public static RegeoCodeAddress Error(SearchErrorCode errorCode)
        {
            return new RegeoCodeAddress { ErrorCode = errorCode };
        }
    }
}
