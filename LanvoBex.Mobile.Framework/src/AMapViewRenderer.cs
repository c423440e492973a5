/*
 * Renders the cross-platform AMapView on Android as a FrameLayout that holds an AMap
 * TextureMapView with a location button drawn over its bottom end. OnElementChanged builds the
 * native views once, then wires the element's events (set location, marker changes, POI search,
 * force location, region change) to renderer methods, and OnElementPropertyChanged routes property
 * changes. Location fixes flow from a lazily created LocationClient observable into
 * OnLocationUpdate, which redraws the location marker on the main looper and reports each fix back
 * to the element. Nested Java listener classes forward camera, marker click, POI search and button
 * click callbacks into the renderer, whose private fields hold the shared marker, polyline and
 * camera-notification state.
 */
using System.ComponentModel;
using System.Linq;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Amap.Api.Maps;
using Com.Amap.Api.Maps.Model;
using Com.Amap.Api.Services.Core;
using Com.Amap.Api.Services.Poisearch;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.Mobile.Framework.ALocation;
using LanvoBex.Mobile.Framework.Services;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Platform;
using LanvoBex.Mobile.Framework.Android.Helper;
using LanvoBex.Mobile.Framework.Extension;
using Application = Android.App.Application;
using Color = Android.Graphics.Color;
using System.IO;
using System.Runtime.CompilerServices;
using LanvoBex.Mobile.Framework.Android.Views;
using Platform = Microsoft.Maui.Controls.Compatibility.Platform.Android.Platform;
using AndroidContext = Android.Content.Context;

namespace LanvoBex.Mobile.Framework;

public class AMapViewRenderer : ViewRenderer<AMapView, FrameLayout>
{
    /// <summary>
    /// Reports the map's settled camera target to the element as a Latlng.
    /// </summary>
    internal class OnCameraChangedListener : Java.Lang.Object, AMap.IOnCameraChangeListener
    {
        private readonly AMapViewRenderer _mapViewRenderer;
        
        public OnCameraChangedListener(AMapViewRenderer mapRenderer)
        {
            _mapViewRenderer = mapRenderer;
        }
        
        #region Implementation of IOnCameraChangeListener
        public void OnCameraChange(CameraPosition p0)
        {
        }
        
        /// <summary>
        /// Runs only after a camera move ends, and reports nothing while _notifyMoveChanged is
        /// false.
        /// </summary>
        public void OnCameraChangeFinish(CameraPosition p0)
        {
            if (!_mapViewRenderer._notifyMoveChanged) return;
            
            _mapViewRenderer.Element?.InvokeCmeraPostionChanged(
                new Latlng(p0.Target.Latitude, p0.Target.Longitude));
        }
        
        #endregion
    }
    
    internal class OnMarkerClickListener : Java.Lang.Object, AMap.IOnMarkerClickListener
    {
        private readonly AMapViewRenderer _renderer;

        public OnMarkerClickListener(AMapViewRenderer renderer)
        {
            _renderer = renderer;
        }
        
        /// <summary>
        /// Stores the tapped marker so ChangeClickedMarkerIconSource can swap its icon later, and
        /// passes its title to the element, so markers that share a title look the same to the
        /// element. Returning true tells the map the click is consumed.
        /// </summary>
        public bool OnMarkerClick(Com.Amap.Api.Maps.Model.Marker marker)
        {
            _renderer._lastClickedMarker = marker;
            _renderer._customView.PerformMarkerClick(marker.Title);
            return true;
        }
    }

    internal class OnPoiSearchListener : Java.Lang.Object, PoiSearch.IOnPoiSearchListener
    {
        private readonly AMapView.MapSearchedHandler _handler;
        
        public OnPoiSearchListener(AMapView.MapSearchedHandler handler)
        {
            _handler = handler;
        }

        public void OnPoiItemSearched(PoiItem p0, int p1) { }

        /// <summary>
        /// Turns a finished POI search into AMapLocationInfo items for the element's handler. A
        /// null result or any status other than 1000 is treated as failure and yields an empty
        /// list, so the handler still gets exactly one call per callback.
        /// </summary>
        public void OnPoiSearched(PoiResult result, int p1)
        {
            if (result == null || p1 != 1000)
            {
                _handler?.Invoke(new List<AMapLocationInfo>());
                return;
            }
            
            var locationInfoList = new List<AMapLocationInfo>();
            foreach (var poi in result.Pois)
            {
                // The POI title fills both Title and PoiName, Snippet becomes the address and
                // AdName the district, and every item is marked Success.
                AMapLocationInfo info = new AMapLocationInfo
                {
                    Latitude = poi.LatLonPoint.Latitude,
                    Longitude = poi.LatLonPoint.Longitude,
                    City = poi.CityName,
                    District = poi.AdName,
                    Address = poi.Snippet,
                    Distance = poi.Distance,
                    Province = poi.ProvinceName,
                    Title = poi.Title,
                    PoiName = poi.Title,
                    ErrorCode = LocationErrorCode.Success
                };
                locationInfoList.Add(info);
            }
            _handler?.Invoke(locationInfoList);
        }
    }
    
    internal class ForceLocationButtonClickListener : Java.Lang.Object, IOnClickListener
    {
        private AMapViewRenderer _renderer;
        
        internal ForceLocationButtonClickListener(AMapViewRenderer renderer)
        {
            _renderer = renderer;
        }

        #region Implementation of IOnClickListener

        public void OnClick(View v)
        {
            _renderer.StartForceLocation();
        }

        #endregion
    }
    
    public AMapViewRenderer(AndroidContext context) : base(context)
    { }
    
    /// <summary>
    /// Zoom used for location fixes and as the lowest zoom MoveCamera will settle at.
    /// </summary>
    private const float defaultZoomLevel = 15f;
    private const string locationMarkerIconAsset = "ICON_CURRENT_CUSTOMER_LOCATION.png";
    private const string selectedLocationMarkerIconAsset = "selected_location.png";
    /// <summary>
    /// Asset used for element markers that name no icon file.
    /// </summary>
    private const string defaultMarkerIconAsset = "ICON_CUSTOMER_LOCATION.png";
    /// <summary>
    /// Asset for the device-location marker drawn by SetLocation.
    /// </summary>
    private const string defaultLocationIconAsset = "icon_self_location.png";

    /// <summary>
    /// Element captured in OnElementChanged; most handlers read this field rather than Element.
    /// </summary>
    private AMapView _customView;
    private TextureMapView _mapView;
    private AMap _amap;
    /// <summary>
    /// Marker pinned to the view's pixel centre while GpsMarkerMoveable is on; SearchPoi falls back
    /// to its position when no coordinates are given.
    /// </summary>
    private Com.Amap.Api.Maps.Model.Marker _selectedLocationMarker;
    private Com.Amap.Api.Maps.Model.Marker _locationMarker;
    /// <summary>
    /// Last marker the user tapped, the target of ChangeClickedMarkerIconSource.
    /// </summary>
    private Com.Amap.Api.Maps.Model.Marker _lastClickedMarker;
    private ImageView _froceLocationButton;
    /// <summary>
    /// Set by StartLocation(true) so the next successful fix moves the camera whatever the
    /// CameraMoveType, then cleared.
    /// </summary>
    private bool _forceLocationFirstLocation;
    /// <summary>
    /// Set in Dispose once the map view is destroyed, so queued location callbacks stop touching
    /// the map.
    /// </summary>
    private bool _destroyed;
    /// <summary>
    /// Posts location work onto the main thread.
    /// </summary>
    private readonly Handler _handler = new Handler(Looper.MainLooper);
    /// <summary>
    /// Element markers currently on the map; ChangeMarkes destroys and rebuilds the whole list.
    /// </summary>
    private List<Com.Amap.Api.Maps.Model.Marker> _customMarkers = new List<Com.Amap.Api.Maps.Model.Marker>();
    /// <summary>
    /// Gates OnCameraChangeFinish; it is cleared only for the span of a region change.
    /// </summary>
    private bool _notifyMoveChanged = true;
    private Polyline _currentPolyLine;

    /// <summary>
    /// Created on first use, so no location client exists until StartLocation, StopUpdateLocation
    /// or Dispose reads Value.
    /// </summary>
    private Lazy<LocationClient> _locationClientLazy = new Lazy<LocationClient>(() => new LocationClient());
    private IDisposable _locationDisposable;
    /// <summary>
    /// Decoded asset bitmaps keyed by file name; weak references let them be collected, after which
    /// ChangeMarkes decodes the asset again.
    /// </summary>
    private Dictionary<string, WeakReference<Bitmap>> _markerIcons = new Dictionary<string, WeakReference<Bitmap>>();
    
    /// <summary>
    /// Native views and map settings are created only while Control is null, so a later element
    /// swap reuses the same map.
    /// </summary>
    protected override void OnElementChanged(ElementChangedEventArgs<AMapView> e)
    {
        base.OnElementChanged(e);
        
        if (base.Control == null)
        {
            base.SetNativeControl(CreateNativeControl());
            
            // The map view needs OnCreate before its AMap instance is read; null passes no saved
            // state.
            _mapView.OnCreate(null);
            _amap = _mapView.Map;
            _amap.UiSettings.ZoomControlsEnabled = false;
            _amap.UiSettings.ZoomPosition = AMapOptions.ZoomPositionRightCenter;
            _amap.UiSettings.RotateGesturesEnabled = false;
            _amap.MaxZoomLevel = 20;
            _amap.SetInfoWindowAdapter(new CustomAmapWindowInfoAdapter());
        }

        // Unhooking the old element first keeps a replaced element from still driving this
        // renderer.
        if (e.OldElement != null)
        {
            e.OldElement.SetLocationHandler -= SetLocation;
            e.OldElement.MarkersChanged -= MarkersChanged;
            e.OldElement.SearchRequestedHandler -= SearchPoi;
            e.OldElement.ForceLocationHandler -= StartForceLocation;
            e.OldElement.ChangeRegionHandler -= OnChangeRegionHandler;
        }

        if (e.NewElement != null)
        {
            _customView = e.NewElement;
            _customView.SetLocationHandler += SetLocation;
            _customView.MarkersChanged += MarkersChanged;
            _customView.SearchRequestedHandler += SearchPoi;
            _customView.ForceLocationHandler += StartForceLocation;
            _customView.ChangeRegionHandler += OnChangeRegionHandler;
            _amap.UiSettings.ZoomControlsEnabled = _customView.ZoomControlsEnabled;
            _amap.SetOnMarkerClickListener(new OnMarkerClickListener(this));
            _amap.SetOnCameraChangeListener(new OnCameraChangedListener(this));
            
            // Brings markers, polyline, anchor camera, clicked-marker icon and button visibility
            // in line with the new element before any location request starts.
            ChangeMarkes();
            UpdatePolyLine();
            
            // Only MoveToAnchor moves the camera here; MoveToLocation waits for a fix in
            // OnLocationUpdate.
            switch (_customView.CameraMoveType)
            {
                case CameraMoveType.MoveToAnchor:
                    MoveToAnchor();
                    break;
                default: break;
            }

            ChangeClickedMarkerIconSource();
            
            UpdateForceLocationButtonShown();
            if (_customView.GpsEnable)
            {
                StartLocation();
            }
        }
    }

    /// <summary>
    /// Fits the camera to the rectangle spanned by the two corners with a 64 dp margin converted to
    /// pixels; a region missing either corner, or a call before the map view exists, is ignored.
    /// </summary>
    private void OnChangeRegionHandler(object? sender, EventArg<MapRegion> e)
    {
        if (e.Data.NorthEast == null ||
            e.Data.SouthWest == null ||
            _mapView == null)
        {
            return;
        }

        var bounds = new LatLngBounds.Builder()
            .Include(e.Data.SouthWest.ToAndroid())
            .Include(e.Data.NorthEast.ToAndroid())
            .Build();
        
        var paddingValue = (int)RendererHelper.ConvertToPixel(Application.Context, 64f);

        var cameraUpdate = CameraUpdateFactory.NewLatLngBounds(bounds, paddingValue);

        // Turning notifications off around the move keeps OnCameraChangeFinish from reporting this
        // region change back to the element as a camera move.
        _notifyMoveChanged = false;
        _amap.MoveCamera(cameraUpdate);
        _notifyMoveChanged = true;
    }

    /// <summary>
    /// Builds the map to fill the frame, then a 50 dp square button anchored bottom-end with 20 dp
    /// end and 40 dp bottom margins. It also sets _mapView, which OnElementChanged reads right
    /// after SetNativeControl.
    /// </summary>
    protected override FrameLayout CreateNativeControl()
    {
        var frameLayout = new FrameLayout(Context);
        // -1 is MatchParent in both directions, so the frame fills its parent.
        frameLayout.LayoutParameters = new ViewGroup.LayoutParams(-1, -1);

        _mapView = new TextureMapView(Context);

        _froceLocationButton = new ImageView(Context);
        
        // Dip sizes scale by screen density; at density 3 the 50 dp button becomes 150 by 150 px.
        var forceLocationButtonWidth = (int)TypedValue.ApplyDimension(
            ComplexUnitType.Dip, 50, Context.Resources.DisplayMetrics);
        var forceLocationButtonParams = new FrameLayout.LayoutParams(
            forceLocationButtonWidth, forceLocationButtonWidth)
        {
            Gravity = GravityFlags.End | GravityFlags.Bottom,
            MarginEnd = (int)TypedValue.ApplyDimension(
                ComplexUnitType.Dip, 20, Context.Resources.DisplayMetrics),
            BottomMargin = (int)TypedValue.ApplyDimension(
                ComplexUnitType.Dip, 40, Context.Resources.DisplayMetrics)
        };
        _froceLocationButton.LayoutParameters = forceLocationButtonParams;
        _froceLocationButton.SetScaleType(ImageView.ScaleType.FitXy);
        _froceLocationButton.SetOnClickListener(new ForceLocationButtonClickListener(this));
        var padding = (int)TypedValue.ApplyDimension(
            ComplexUnitType.Dip, 13, Context.Resources.DisplayMetrics);
        // 13 dp of padding on each side leaves 24 dp of the 50 dp box for the icon.
        _froceLocationButton.SetPadding(padding, padding, padding, padding);
        
        // The map is added first, so the button drawn after it sits on top.
        frameLayout.AddView(_mapView, new ViewGroup.LayoutParams(-1, -1));
        frameLayout.AddView(_froceLocationButton);

        return frameLayout;
    }

    /// <summary>
    /// Does nothing unless the element is in MoveToAnchor mode and has an anchor; the move keeps
    /// the current zoom when it is above 15.
    /// </summary>
    private void MoveToAnchor()
    {
        if (_customView.CameraMoveType == CameraMoveType.MoveToAnchor &&
            _customView.Anchor != null)
        {
            MoveCamera(new LatLng(_customView.Anchor.Latitude, _customView.Anchor.Longtitude));
        }
    }

    /// <summary>
    /// The first four property checks return early; from CameraMoveType on, each matching check
    /// runs and falls through to the next.
    /// </summary>
    protected override void OnElementPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        base.OnElementPropertyChanged(sender, e);

        // Toggling GpsEnable either starts a new location subscription or stops the client.
        if (string.Equals("GpsEnable", e.PropertyName))
        {
            if (_customView.GpsEnable)
            {
                StartLocation();
            }
            else
            {
                StopUpdateLocation();
            }

            return;
        }

        if (string.Equals("ZoomControlsEnabled", e.PropertyName))
        {
            _amap.UiSettings.ZoomControlsEnabled = _customView.ZoomControlsEnabled;
            return;
        }

        if (string.Equals("GpsMarkerMoveable", e.PropertyName))
        {
            if (_customView.GpsMarkerMoveable)
            {
                SetCenterMarker();
                return;
            }

            // Turning GpsMarkerMoveable off removes the centre marker.
            if (_selectedLocationMarker != null)
            {
                _selectedLocationMarker.Destroy();
                _selectedLocationMarker = null;
            }

            return;
        }

        // A new height moves the view's middle, so the centre marker is rebuilt at the new
        // midpoint.
        if (string.Equals("Height", e.PropertyName))
        {
            if (_customView.GpsMarkerMoveable)
            {
                SetCenterMarker();
            }

            return;
        }

        if (string.Equals("CameraMoveType", e.PropertyName))
        {
            MoveToAnchor();
        }

        if (string.Equals("ClickMarkerIcon", e.PropertyName))
        {
            ChangeClickedMarkerIconSource();
        }

        // Restarts location so the new single-shot or continuous option takes effect, but only
        // while GPS is enabled.
        if (string.Equals("UseGpsOnce", e.PropertyName))
        {
            var currentGpsStatus = Element.GpsEnable;
            if (currentGpsStatus)
            {
                StartLocation();
            }
        }

        if (string.Equals(AMapView.ShowLocationButtonProperty.PropertyName, e.PropertyName))
        {
            UpdateForceLocationButtonShown();
        }
        
        if (string.Equals(AMapView.PolyLineProperty.PropertyName, e.PropertyName))
        {
            UpdatePolyLine();
        }
    }

    private void StopUpdateLocation()
    {
        _locationClientLazy.Value.Stop();
    }

    /// <summary>
    /// Marker and camera work is posted to the main looper and skipped for failed fixes or after
    /// disposal, while every fix, failed ones included, is forwarded to the element through the
    /// view's own Post.
    /// </summary>
    private void OnLocationUpdate(AMapLocationInfo locationInfo)
    {
        _handler.Post(() =>
        {
            if (locationInfo.ErrorCode != LocationErrorCode.Success)
            {
                return;
            }

            if (_destroyed)
            {
                return;
            }

            if (_customView.GpsMarkerMoveable)
            {
                SetCenterMarker();
            }

            // && binds tighter than ||, so a pending forced location moves the camera in any mode;
            // without one, the element must be in MoveToLocation with MoveOnLocated set.
            var moveCamera = _forceLocationFirstLocation ||
                             Element?.CameraMoveType == CameraMoveType.MoveToLocation &&
                             (Element?.MoveOnLocated ?? false);
            SetLocation(locationInfo.Latitude, locationInfo.Longitude, defaultZoomLevel, moveCamera);
            // The force flag clears only after a successful fix, so a failed fix leaves it
            // pending.
            if (_forceLocationFirstLocation)
            {
                _forceLocationFirstLocation = false;
            }
        });
        
        Post(() => Element?.SendLocated(locationInfo));
    }

    /// <summary>
    /// Always removes the previous line first, so a null PolyLine or empty points leaves no line. A
    /// new line is drawn only when at least one point exists, with its width given in dp and
    /// converted to pixels.
    /// </summary>
    private void UpdatePolyLine()
    {
        if (_currentPolyLine != null)
        {
            _currentPolyLine.Remove();
            _currentPolyLine.Dispose();
            _currentPolyLine = null;
        }
        
        if (Element != null &&
            Element.PolyLine != null &&
            Element.PolyLine.Points != null &&
            Element.PolyLine.Points.Count > 0)
        {
            // Draw a line between the selected points.
            PolylineOptions line = new PolylineOptions()
                .InvokeColor(Element.PolyLine.Color.ToAndroid())
                .InvokeWidth(RendererHelper.ConvertToPixel(Application.Context, Element.PolyLine.Width)) 
                .SetDottedLine(Element.PolyLine.IsDottedLine);
            
            // Add the selected points to the line.
            line.Points = Element.PolyLine.Points.Select(point => point.ToAndroid()).ToList();

            // Add the line to the map.
            _currentPolyLine = _amap.AddPolyline(line);
        } 
    }

    protected override void OnDetachedFromWindow()
    {
        StopUpdateLocation();
        base.OnDetachedFromWindow();
    }

    /// <summary>
    /// Gone rather than Invisible, so the hidden button takes no layout space.
    /// </summary>
    private void UpdateForceLocationButtonShown()
    {
        if (Element != null)
        {
            _froceLocationButton.Visibility = Element.ShowLocationButton ? ViewStates.Visible : ViewStates.Gone;
        }
    }

    /// <summary>
    /// Jumps to the last known position right away when a location marker exists, then requests a
    /// fresh fix that moves the camera once it arrives.
    /// </summary>
    private void StartForceLocation()
    {
        if (_locationMarker != null)
        {
            MoveCamera(_locationMarker.Position);
        }

        StartLocation(true);
    }

    private void MarkersChanged(object sender, AMapView.MarkersChangeArgs e)
    {
        ChangeMarkes();
    }

    /// <summary>
    /// Rebuilds every element marker from scratch; each one inflates infowindow_layout with an icon
    /// and an optional title, and that whole view becomes the marker's bitmap.
    /// </summary>
    private void ChangeMarkes()
    {
        // Remove all the previous markers
        foreach (var marker in _customMarkers)
        {
            marker.Destroy();
        }

        _customMarkers.Clear();

        // Add new markers
        if (_customView.Markers != null)
        {
            BitmapDescriptor markerBitmap = null;
            // Add new markers
            foreach (var markerInfo in _customView.Markers)
            {
                // The renderer is passed as parent for layout parameters only; false keeps the
                // view unattached.
                var view = LayoutInflater.From(Application.Context).Inflate(Resource.Layout.infowindow_layout, this, false);
                var imageView = view.FindViewById<ImageView>(Resource.Id.image);
                var titleView = view.FindViewById<TextView>(Resource.Id.title);
                titleView.Visibility = markerInfo.IsCalloutShown ? ViewStates.Visible : ViewStates.Gone;
                titleView.Text = markerInfo.Title;

                // A name with an extension is read from assets, and one without is looked up as a
                // Resource.Drawable field by reflection. For example "pin.png" opens an asset,
                // while "pin" reads Resource.Drawable.pin, and a missing field or an id of 0 or
                // less leaves the image empty.
                var assetName = markerInfo.AssetIconFileName ?? defaultMarkerIconAsset;
                var hasExtension = System.IO.Path.HasExtension(assetName);
                
                if (hasExtension)
                {
                    // A cached bitmap is reused only while its weak target is still alive.
                    if (_markerIcons.TryGetValue(assetName, out var wr) &&
                        wr.TryGetTarget(out var bitmap))
                    {
                        imageView.SetImageBitmap(bitmap);
                    }
                    else
                    {
                        try
                        {
                            // Any failure to open or decode the asset is swallowed, and the marker
                            // is drawn without an icon.
                            using var assetStream = Context.Assets.Open(assetName);
                            bitmap = BitmapFactory.DecodeStream(assetStream);
                            imageView.SetImageBitmap(bitmap);
                            // An entry whose target was collected is replaced by a reference to
                            // the freshly decoded bitmap.
                            if (_markerIcons.ContainsKey(assetName))
                            {
                                _markerIcons.Remove(assetName);
                            }
                            _markerIcons[assetName] = new WeakReference<Bitmap>(bitmap);
                        }
                        catch (Exception e)
                        { }
                    }
                }
                else
                {
                    var resField = typeof(Resource.Drawable).GetField(assetName);
                    if (resField?.GetValue(null) is int iconResIndex && 
                        iconResIndex > 0)
                    {
                        imageView.SetImageResource(iconResIndex);
                    }
                }


                // The view is rendered to a bitmap at this point, so its title and icon must
                // already be set.
                markerBitmap = BitmapDescriptorFactory.FromView(view);

                var markerOptions = new MarkerOptions()
                    .InvokeTitle(markerInfo.Title)
                    .Draggable(false)
                    .InvokePosition(new LatLng(markerInfo.Latitude, markerInfo.Longitude));
                
                if (markerBitmap != null)
                {
                    markerOptions.InvokeIcon(markerBitmap);
                    // Shifts the info window right by the icon width plus 4 dp; a 120 px icon at
                    // density 3 gives an x offset of 132 px.
                    markerOptions.SetInfoWindowOffset((int)(markerBitmap.Width + RendererHelper.ConvertToPixel(Application.Context, 4)), 0);
                }

                // Each added marker is kept so the next rebuild can destroy it.
                var marker = _amap.AddMarker(markerOptions);
                _customMarkers.Add(marker);
            }
        }
    }

    /// <summary>
    /// Replaces the centre marker with one pinned to screen pixels at the middle of the element.
    /// Half of Width and Height in dp are converted to pixels, so a 360 by 640 dp view at density 3
    /// puts it at (540, 960).
    /// </summary>
    private void SetCenterMarker()
    {
        if (_selectedLocationMarker != null)
        {
            _selectedLocationMarker.Destroy();
        }
        
        var markerOption = new MarkerOptions()
            .InvokeIcon(BitmapDescriptorFactory.FromAsset(selectedLocationMarkerIconAsset))
            .InvokeZIndex(2)
            // !!!We need to disable draggable or onMarkerDrag would never be called
            .Draggable(false);

        // Z-index 2 keeps it above the location marker, which uses 1.
        _selectedLocationMarker = _amap.AddMarker(markerOption);

        var x = RendererHelper.ConvertToPixel(Context, (float)_customView.Width / 2);
        var y = RendererHelper.ConvertToPixel(Context, (float)_customView.Height / 2);
        _selectedLocationMarker.SetPositionByPixels((int)x, (int)y);
    }
    
    /// <summary>
    /// Only one location marker exists at a time, because the previous one is destroyed before the
    /// new one is added.
    /// </summary>
    private void SetLocation(double latitude, double longitude, float level, bool moveCamera)
    {
        var latLng = new LatLng(latitude, longitude);
        _locationMarker?.Destroy();
        var markerOption = new MarkerOptions()
            .InvokeIcon(BitmapDescriptorFactory.FromAsset(defaultLocationIconAsset))
            .Draggable(false)
            .InvokeZIndex(1)
            .InvokePosition(latLng);
        _locationMarker = _amap.AddMarker(markerOption);

        if (moveCamera)
        {
            MoveCamera(latLng);
        }
    }

    /// <summary>
    /// Zooms in to at least 15 and never zooms out: a current zoom of 12 becomes 15, and 18 stays
    /// 18.
    /// </summary>
    private void MoveCamera(LatLng latlng, bool animate = true)
    {
        var zoom = Math.Max(_amap.CameraPosition.Zoom, defaultZoomLevel);

        var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(latlng, zoom);
        if (animate)
        {
            _amap.AnimateCamera(cameraUpdate);
        }
        else
        {
            _amap.MoveCamera(cameraUpdate);
        }
    }

    /// <summary>
    /// Copies the element's reverse-geocoding and single-shot settings, with a 3 second interval,
    /// onto the shared client, then resubscribes.
    /// </summary>
    private void StartLocation(bool forceLocation = false)
    {
        var locationOption = new LocationOption
        {
            IsNeedAddress = Element.LocationWithReGeoCode,
            IsLocationOnce = Element.UseGpsOnce,
            Interval = TimeSpan.FromSeconds(3)
        };
        _locationClientLazy.Value.Option = locationOption;
        // Set before subscribing so the first fix of this subscription already sees it.
        _forceLocationFirstLocation = forceLocation;
        
        if (Element == null)
        {
            StopUpdateLocation();
            return;
        }

        // The old subscription is disposed first, so only one stream feeds OnLocationUpdate.
        if (_locationDisposable != null)
        {
            _locationDisposable.Dispose();
            _locationDisposable = null;
        }
        _locationDisposable = _locationClientLazy.Value.ToObservable().Subscribe(OnLocationUpdate);
    }

    /// <summary>
    /// Requests up to 50 results from page 1. A keyword search has no bound, while an empty keyword
    /// searches within distance of the given point, or of the centre marker when either coordinate
    /// is missing.
    /// </summary>
    private void SearchPoi(double? latitude, double? longitude, int distance, string keyword)
    {
        var query = new PoiSearch.Query(keyword, "") { PageSize = 50, PageNum = 1 };
        var poiSearch = new PoiSearch(Context, query);
        if (string.IsNullOrEmpty(keyword))
        {
            LatLonPoint point;
            if (latitude.HasValue && longitude.HasValue)
            {
                point = new LatLonPoint(latitude.Value, longitude.Value);
            }
            else
            {
                point = new LatLonPoint(_selectedLocationMarker.Position.Latitude,
                    _selectedLocationMarker.Position.Longitude);
            }

            poiSearch.Bound = new PoiSearch.SearchBound(point, distance, true);
        }

        // Results arrive asynchronously through OnPoiSearchListener and go to the element's
        // OnSearched.
        poiSearch.SetOnPoiSearchListener(new OnPoiSearchListener(_customView.OnSearched));
        poiSearch.SearchPOIAsyn();
    }

    /// <summary>
    /// Applies the element's ClickMarkerIcon asset to the last tapped marker; nothing happens
    /// before any marker has been tapped or while the icon name is empty.
    /// </summary>
    private void ChangeClickedMarkerIconSource()
    {
        if (!string.IsNullOrEmpty(_customView.ClickMarkerIcon) &&
            _lastClickedMarker != null)
        {
            _lastClickedMarker.SetIcon(BitmapDescriptorFactory.FromAsset(_customView.ClickMarkerIcon));
        }
    }

    /// <summary>
    /// Stops location and drops the subscription on every call, but destroys the map view only when
    /// disposing is true. _destroyed is set before that, so posted location callbacks return early.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        StopUpdateLocation();
        _locationDisposable?.Dispose();
        _locationClientLazy.Value?.Dispose();
        if (disposing && _mapView != null)
        {
            _destroyed = true;
            _mapView.OnDestroy();
            _mapView = null;
        }
        if (Element != null)
        {
            Element.ChangeRegionHandler -= OnChangeRegionHandler;
        }
        base.Dispose(disposing);
    }
}
