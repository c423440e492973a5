/*
 * Search input for a map POI lookup: a longitude/latitude point, keyword text and a scope id.
 */
namespace LanvoBex.ShopApp.Data
{
    public class AmapPoiSearchRequest
    {
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public string Keywords { get; set; }
        public long ScopeId { get; set; }
    }

}
