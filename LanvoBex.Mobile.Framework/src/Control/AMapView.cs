/*
 * A MAUI view that holds map settings and markers as bindable properties and links page code to a
 * platform map implementation in both directions. Commands go out through delegate properties that
 * the platform side assigns (ClearMarkerHandler, MarkCenterHandler, SearchRequestedHandler,
 * ForceLocationHandler). ClearMarker, MarkCenter, Search and ForceLocation simply forward to those
 * delegates. Results come back when the platform calls InvokeCmeraPostionChanged,
 * InvokeChangeRegion, SendLocated and PerformMarkerClick, and each of these raises the matching
 * event for page code. Any marker change, whether Markers is replaced or the collection is edited
 * in place, arrives as one MarkersChanged event with no arguments.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework.Helper;
using LanvoBex.Mobile.Framework.Services;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace LanvoBex.Mobile.Framework.Control
{
    public class AMapView : View
    {
        /// <summary>
        /// Carries no data, so subscribers have to read Markers again to learn the current set.
        /// </summary>
        public class MarkersChangeArgs : EventArgs
        {
            public MarkersChangeArgs()
            {

            }
        }

        public class CameraChangeArgs : EventArgs
        {
            public CameraChangeArgs( Latlng target)
            {
                Target = target;
            }

            public Latlng Target { get; }
        }

        /// <summary>
        /// Identity is based on content: Equals and GetHashCode both go through ToString, which
        /// gives a hash of position, icon and title. Two instances with the same values therefore
        /// count as one marker in sets and dictionaries, and IsCalloutShown plays no part in that
        /// comparison.
        /// </summary>
        public class MarkerInfo
        {

            private string _str;
            private double _longitude;
            private double _latitude;
            private string _title;
            private string _assetIconFileName;
            private string _calloutDesc;


            public double Longitude { get => _longitude; set { _longitude = value; } }
            public double Latitude { get => _latitude; set { _latitude = value; } }
            public string Title { get => _title; set { _title = value; } }
            public bool IsCalloutShown { get; set; }
            public string AssetIconFileName { get => _assetIconFileName; set { _assetIconFileName = value; } }

            private void GenerateStr()
            {
                // The values are joined with no separator and formatted with the current culture
                // before hashing. For example, latitude 30.5, longitude 120.1, icon "a.png" and
                // title "Gate" hash the text "30.5120.1a.pngGate".
                _str =SecurityHelper.Md5($"{Latitude}{Longitude}{AssetIconFileName}{Title}").Hex(null);
            }

            public override bool Equals(object obj)
            {
                // True for the same reference, or for another MarkerInfo whose ToString text
                // matches; null and objects of other types never match.
                return (obj == this) || (obj is MarkerInfo && obj.ToString().Equals(ToString()));
            }
            public override int GetHashCode()
            {
                return ToString().GetHashCode() ;
            }
            /// <summary>
            /// The string is built on the first call and cached in _str. Setting Longitude,
            /// Latitude, Title or AssetIconFileName afterwards does not rebuild it, so ToString,
            /// Equals and GetHashCode keep reflecting the values present at that first call.
            /// </summary>
            public override string ToString()
            {
                if (string.IsNullOrEmpty(_str))
                {
                    GenerateStr();
                }
                return _str;
            }
        }

        /// <summary>
        /// Names the clicked marker only by its title, so handlers cannot tell apart markers that
        /// share a title.
        /// </summary>
        public class MarkerClickArgs : EventArgs { 
        
            public MarkerClickArgs(string markerTitle)
            {
                MarkerTitle = markerTitle;
            }

            public string MarkerTitle { get; }
        }

        public delegate void MapSelectLocationEventHandler(double longitude, double latitude);
        public delegate void MapCameraChangedEventHandler(GeoLocation marker);
        public delegate void MapSetLocationHandler(double latitude, double longitude, float level, bool showMarker);
        public delegate void MapAddMarkerHandler(double latitude, double longitude, string title, string content);
        public delegate void MapMarkCenterHandler(string title, string content);
        public delegate void MapClearMarkerHandler();
        public delegate void MapSearchRequestedHandler(double? latitude, double? longitude, int distance, string? keyword);
        public delegate void MapSearchedHandler(List<AMapLocationInfo> locations);
        public delegate MarkerInfo MapGetCenterMarkerPositionHandler();

        public event EventHandler<MarkerClickArgs> MapMarkerClicked;
        public event EventHandler<MarkersChangeArgs> MarkersChanged;
        public event EventHandler<EventArg<AMapLocationInfo>> Located;

        
        /// <summary>
        /// Assigned by the platform side; Search passes nullable coordinates and the keyword
        /// through to it unchanged, and does nothing while it is unset.
        /// </summary>
        public MapSearchRequestedHandler SearchRequestedHandler { get; set; }
        public event EventHandler<CameraChangeArgs> CameraChanged;
        public event EventHandler<EventArg<MapRegion>>? ChangeRegionHandler;

        public MapSetLocationHandler SetLocationHandler { get; set; }
        public MapMarkCenterHandler MarkCenterHandler { get; set; }
        public MapClearMarkerHandler ClearMarkerHandler { get; set; }
        public MapSearchedHandler OnSearched { get; set; }


        public string ClickMarkerIcon
        {
            get => (string)GetValue(ClickMarkerIconProperty);
            set => SetValue(ClickMarkerIconProperty, value);
        }

        public IEnumerable<MarkerInfo> Markers
        {
            get => (IEnumerable<MarkerInfo>)GetValue(MarkersProperty);
            set => SetValue(MarkersProperty, value);
        }

        public Latlng Anchor
        {
            get => (Latlng)GetValue(AnchorProperty);
            set => SetValue(AnchorProperty, value);
        }


        public string GpsMarkerIcon
        {
            get => (string)GetValue(GpsMarkerIconProperty);
            set => SetValue(GpsMarkerIconProperty, value);
        }


        public bool ShowLocationButton
        {
            get => (bool)GetValue(ShowLocationButtonProperty);
            set => SetValue(ShowLocationButtonProperty, value);
        }


        public bool GpsEnable
        {
            get => (bool)GetValue(GpsEnableProperty);
            set => SetValue(GpsEnableProperty, value);
        }



        public bool ZoomControlsEnabled
        {
            get => (bool)GetValue(ZoomControlsEnabledProperty);
            set => SetValue(ZoomControlsEnabledProperty, value);
        }

        public bool GpsMarkerMoveable
        {
            get => (bool)GetValue(GpsMarkerMoveableProperty);
            set => SetValue(GpsMarkerMoveableProperty, value);
        }

        public bool UseGpsOnce
        {
            get => (bool)GetValue(UseGpsOnceProperty);
            set => SetValue(UseGpsOnceProperty, value);
        }

        public bool SearchPoiWhenCamearChange
        {
            get => (bool)GetValue(SearchPoiWhenCamearChangeProperty);
            set => SetValue(SearchPoiWhenCamearChangeProperty, value);
        }

        public bool LocationWithReGeoCode
        {
            get => (bool)GetValue(LocationWithReGeoCodeProperty);
            set => SetValue(LocationWithReGeoCodeProperty, value);
        }
        public bool MoveOnLocated
        {
            get => (bool)GetValue(MoveOnLocatedProperty);
            set => SetValue(MoveOnLocatedProperty, value);
        }




        public PolyLine PolyLine
        {
            get => (PolyLine)GetValue(PolyLineProperty);
            set => SetValue(PolyLineProperty, value);
        }

        public CameraMoveType CameraMoveType
        {
            get => (CameraMoveType)GetValue(CameraMoveTypeProperty);
            set => SetValue(CameraMoveTypeProperty, value);
        }

        /// <summary>
        /// Two-way by default. When the value changes, the new collection's CollectionChanged is
        /// hooked, the old one is unhooked, and then MarkersChanged is raised once. If a value does
        /// not implement INotifyCollectionChanged, such as a plain array, only assigning a whole
        /// new value raises the event.
        /// </summary>
        public static readonly BindableProperty MarkersProperty = 
            BindableProperty.Create(
                nameof(Markers), typeof(IEnumerable<MarkerInfo>), typeof(AMapView), defaultValue: default(IEnumerable<MarkerInfo>)
                , defaultBindingMode: BindingMode.TwoWay
                , propertyChanged: (bindable, old, neo) =>
                {
                    if(neo is INotifyCollectionChanged newChanged)
                    {
                        // The handler is an instance method, so the collection keeps a reference
                        // to this view until Markers is set to another value and the old
                        // collection is unhooked.
                        newChanged.CollectionChanged += (bindable as AMapView).Changed_CollectionChanged;
                    }

                    if (old is INotifyCollectionChanged oldChanged)
                    {
                        oldChanged.CollectionChanged -= (bindable as AMapView).Changed_CollectionChanged;
                    }
                    (bindable as AMapView).InvokeMarkChange();
                }
            );

        public static readonly BindableProperty GpsMarkerIconProperty =
            BindableProperty.Create(nameof(GpsMarkerIcon), typeof(string), typeof(AMapView), null);

        public static readonly BindableProperty GpsMarkerMoveableProperty =
            BindableProperty.Create(nameof(GpsMarkerMoveable), typeof(bool), typeof(AMapView), true);

        public static readonly BindableProperty UseGpsOnceProperty =
            BindableProperty.Create(nameof(UseGpsOnce), typeof(bool), typeof(AMapView), true);

        public static readonly BindableProperty GpsEnableProperty =
            BindableProperty.Create(nameof(GpsEnable), typeof(bool), typeof(AMapView), true);

        public static readonly BindableProperty ZoomControlsEnabledProperty =
            BindableProperty.Create(nameof(ZoomControlsEnabled), typeof(bool), typeof(AMapView), true);

        public static readonly BindableProperty SearchPoiWhenCamearChangeProperty =
            BindableProperty.Create(nameof(SearchPoiWhenCamearChange), typeof(bool), typeof(AMapView), false);

        public static readonly BindableProperty ShowLocationButtonProperty =
            BindableProperty.Create(nameof(ShowLocationButton), typeof(bool), typeof(AMapView), true);

        public static readonly BindableProperty ClickMarkerIconProperty =
            BindableProperty.Create(nameof(ClickMarkerIcon), typeof(string), typeof(AMapView), null);


        public static readonly BindableProperty CameraMoveTypeProperty =
                BindableProperty.Create(nameof(CameraMoveType), typeof(CameraMoveType), typeof(AMapView), null);

        public static readonly BindableProperty AnchorProperty =
                BindableProperty.Create(nameof(Anchor), typeof(Latlng), typeof(AMapView), null);

        public static readonly BindableProperty MoveOnLocatedProperty =
                BindableProperty.Create(nameof(MoveOnLocated), typeof(bool), typeof(AMapView), null);

        public static readonly BindableProperty LocationWithReGeoCodeProperty =
                BindableProperty.Create(nameof(LocationWithReGeoCode), typeof(bool), typeof(AMapView), false);

        public static readonly BindableProperty PolyLineProperty =
                BindableProperty.Create(nameof(PolyLine), typeof(PolyLine), typeof(AMapView), null);
        /// <summary>
        /// Every kind of collection change (add, remove, replace, move, reset) becomes the same
        /// argument-free MarkersChanged event.
        /// </summary>
        private void Changed_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            InvokeMarkChange();
        }

        void InvokeMarkChange()
        {
            this.MarkersChanged?.Invoke(this, new MarkersChangeArgs());
        }

        /// <summary>
        /// Called by the platform side after the camera moves; the target is passed on untouched
        /// inside CameraChangeArgs.
        /// </summary>
        public void InvokeCmeraPostionChanged(Latlng target)
        {
            this.CameraChanged?.Invoke(this, new CameraChangeArgs(target));
        }

        public void InvokeChangeRegion(IEnumerable<Latlng> coords)
        {
            // Null or empty input returns without raising ChangeRegionHandler.
            if (coords == null || !coords.Any())
            {
                return;
            }

            // The first and last entries after sorting become the corners. For latitude/longitude
            // points (30,120), (30,121), (31,119), the sorted order is (30,120), (30,121),
            // (31,119), giving SouthWest (30,120) and NorthEast (31,119). The corner longitudes
            // come from those two points, not from the smallest and largest longitude in the set.
            var list = coords.OrderBy(latlng => latlng.Latitude).ThenBy(latlng => latlng.Longtitude).ToList();

            var min = list[0];
            // With a single point, min and max are the same entry, which gives a region of zero
            // size.
            var max = list[list.Count - 1];

            this.ChangeRegionHandler?.Invoke(this, new EventArg<MapRegion>(new MapRegion(max, min)));
        }

        /// <summary>
        /// Unlike Search and ForceLocation, this method and MarkCenter call their delegate without
        /// a null check. ClearMarkerHandler and MarkCenterHandler must be assigned by the platform
        /// first, or the call throws NullReferenceException.
        /// </summary>
        public void ClearMarker()
            => this.ClearMarkerHandler();

        public void MarkCenter(string title, string content)
            => this.MarkCenterHandler(title, content);

        public void Search(double? latitude, double? longitude, int distance, string? keyword)
        {
            this.SearchRequestedHandler?.Invoke(latitude, longitude, distance, keyword);
        }

        /// <summary>
        /// 重新定位（由平台地图实现 ForceLocationHandler）；未设置时不做任何处理
        /// </summary>
        public Action ForceLocationHandler { get; set; }

        public void ForceLocation()
        {
            this.ForceLocationHandler?.Invoke();
        }

        /// <summary>
        /// Called by the platform when it has a location result; the value is wrapped in EventArg
        /// and raised as Located without any checks.
        /// </summary>
        public void SendLocated(AMapLocationInfo location)
        {
            this.Located?.Invoke(this, new EventArg<AMapLocationInfo>(location));
        }


        /// <summary>
        /// Called by the platform when a marker is tapped, so page code receives MapMarkerClicked
        /// with the marker's title.
        /// </summary>
        public void PerformMarkerClick(string markerTitle)
        {
            this.MapMarkerClicked?.Invoke(this, new MarkerClickArgs(markerTitle));
        }
    }
}
