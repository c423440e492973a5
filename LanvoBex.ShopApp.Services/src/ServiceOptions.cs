/*
 * Options bound through AddBusinessService's delegate, holding a cache directory.
 */
using LanvoBex.ShopApp.Common;

namespace LanvoBex.ShopApp.Services
{
    public class ServiceOptions
    {
        public string CacheDirectory { get; set; }
    }
}
