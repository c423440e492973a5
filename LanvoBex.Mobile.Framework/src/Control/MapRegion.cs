/*
 * An immutable pair of corner coordinates, built by AMapView.InvokeChangeRegion for region-change
 * events.
 */
namespace LanvoBex.Mobile.Framework.Control
{
    public class MapRegion
    {
        public MapRegion(Latlng northEast, Latlng southWest)
        {
            this.NorthEast = northEast;
            this.SouthWest = southWest;
        }
        public Latlng NorthEast { get;  }

        public Latlng SouthWest { get;  }
    }
}
