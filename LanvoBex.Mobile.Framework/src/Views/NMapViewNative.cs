/*
 * Native Android view behind the NMapView control: a FrameLayout hosting an AMap TextureMapView, a
 * location client and two markers. Setting Element subscribes to its ForceLocated, Loaded and
 * Unloaded events, and Loaded and Unloaded drive the map view's create and destroy. Setting
 * LocationFlavor, or a ForceLocated event, restarts location with options taken from the flavor;
 * each successful fix moves the location marker and camera and is sent back to Element, as is
 * every finished camera move. Disposing releases the map view, the map and the location client.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using JetBrains.Annotations;
using Com.Amap.Api.Maps;
using Com.Amap.Api.Maps.Model;
using LanvoBex.Mobile.Framework.ALocation;
using LanvoBex.Mobile.Framework.Android.ALocation;
using LanvoBex.Mobile.Framework.Handlers;
using LanvoBex.Mobile.Framework.Services;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Shapes;
using Path = System.IO.Path;

namespace LanvoBex.Mobile.Framework.Views
{
    public class NMapViewNative : FrameLayout, IDisposable
    {
        /// <summary>
        /// Used at construction and as MoveCamera's default zoom.
        /// </summary>
        private const int DefaultZoom = 16;

        private TextureMapView _mapView;

        /// <summary>
        /// Created with the view and owned by it; Release disposes it and sets it to null.
        /// </summary>
        private LocationClient _locationClient = new LocationClient();
        private LocationFlavor _locationFlavor;
        /// <summary>
        /// Current ToObservable subscription, replaced on every location restart.
        /// </summary>
        private IDisposable _locationSubscription;

        /// <summary>
        /// Marker drawn at the view's center pixel, rebuilt on every layout while CentralIcon is
        /// set.
        /// </summary>
        private Marker CentralMarker
        {
            get;
            set;
        }

        /// <summary>
        /// Marker at the latest assigned location, replaced on each one.
        /// </summary>
        private Marker LocationMarker
        {
            get;
            set;
        }

        /// <summary>
        /// Kept so OnLayout can rebuild the central marker once the view has a size.
        /// </summary>
        private ImageSource CentralIcon
        {
            get;
            set;
        }


        private AMapLocationInfo _currentLocation;

        private NMapView _element;
        private NMapViewHandler _handler;

        public NMapViewNative([NotNull] Context context) : base(context)
        {
            // The red shows through wherever the map view does not cover the frame.
            SetBackgroundColor(Color.Red);
            _mapView = new TextureMapView(context);
            // -1 is MATCH_PARENT for both dimensions, so the map fills this frame until OnLayout
            // sets explicit sizes.
            _mapView.LayoutParameters = new LayoutParams(-1, -1);

            AMap = _mapView.Map;

            AMap.UiSettings.ZoomControlsEnabled = false; // 是否显示缩放按钮
            AMap.UiSettings.ZoomPosition = 1; // 缩放按钮的位置
            AMap.UiSettings.RotateGesturesEnabled = false; // 是否允许旋转手势；这个是双指旋转手势手势
            AMap.MaxZoomLevel = 20f;
            // Applies the starting zoom before any fix arrives.
            AMap.MoveCamera(CameraUpdateFactory.ZoomTo(DefaultZoom));

            AMap.CameraChangeFinish += OnMapCameraChangeFinish;

            AddView(_mapView);
        }


        private void OnMapCameraChangeFinish(object sender, AMap.CameraChangeFinishEventArgs e)
        {
            // Only the target's latitude and longitude are passed on, and nothing is sent while
            // Element is null.
            Element?.SendCameraChanged(e.P0.Target.Latitude, e.P0.Target.Longitude);
        }

        private AMap AMap
        {
            get;
        }


        #region element

        public NMapView Element
        {
            get => _element;
            set
            {
                _element = value;
                // Requires a non-null element, since its event is subscribed before OnElementSet
                // checks for null.
                _element.ForceLocated += OnForceLocated;

                OnElementSet();
            }
        }

        public NMapViewHandler Handler
        {
            get => _handler;
            set
            {
                _handler = value;
                OnHandllered();
            }
        }

        #endregion


        #region 逻辑区



        public LocationFlavor LocationFlavor
        {
            get => _locationFlavor;
            set
            {
                _locationFlavor = value;
                // Setting a flavor restarts location at once; a null flavor leaves the current run
                // as it is.
                OnLocationFlavorChanged();
            }
        }

        /// <summary>
        /// 重新定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnForceLocated(object sender, EventArgs eventArgs)
        {
            // A forced relocation reruns the whole restart with the current flavor.
            OnLocationFlavorChanged();
        }

        private void OnLocationFlavorChanged()
        {
            if (LocationFlavor == null)
            {
                return;
            }

            // Example: a flavor with IsLocatedOnce false and TimeInterval 5 s gives continuous
            // updates every 5000 ms, with addresses requested.
            var locationOption = new LocationOption
            {
                IsLocationOnce = LocationFlavor.IsLocatedOnce,
                IsNeedAddress = true,
                Interval = LocationFlavor.TimeInterval
            };

            // Stopping first cancels any pending await; the new options then reach the native
            // client before the subscription below starts it.
            _locationClient.Stop();
            _locationClient.Option = locationOption;
            // Each call replaces the previous subscription; only successful fixes
            // update the marker, and errors are ignored.
            _locationSubscription?.Dispose();
            // ToObservable calls StartLocation on subscribe, so this line also starts the native
            // client.
            _locationSubscription = _locationClient.ToObservable().Subscribe(locationInfo =>
            {
                if (locationInfo.ErrorCode == LocationErrorCode.Success)
                {
                    CurrentLocation = locationInfo;
                }
            }, e =>
            {
            });
        }


        public AMapLocationInfo CurrentLocation
        {
            get => _currentLocation;
            set
            {
                _currentLocation = value;
                // The marker and camera follow any assigned value, but only a successful one is
                // sent to Element; a null value throws because its fields are read.
                OnCurrentLocation(value);

                if (value.ErrorCode == LocationErrorCode.Success)
                {
                    Element?.SendLocationChanged(value);
                }
            }
        }

        private void OnCurrentLocation(AMapLocationInfo currentLocation)
        {
            // The old marker is removed first so at most one location marker exists at a time.
            LocationMarker?.Destroy();
            LocationMarker = null;

            var markerOptions = new MarkerOptions();
            markerOptions.Visible(true);
            markerOptions.InvokeIcon(LoadIconWithImageSource(LocationFlavor?.Icon));
            markerOptions.InvokePosition(new LatLng(currentLocation.Latitude, currentLocation.Longitude));

            LocationMarker = AMap?.AddMarker(markerOptions);

            // Snaps without animation to the fix at DefaultZoom, replacing whatever zoom the map
            // had.
            MoveCamera(currentLocation.Latitude, currentLocation.Longitude);
        }

        private void OnElementSet()
        {
            if (Element == null)
            {
            }
            else
            {
                // These map the element's lifecycle onto the map view's OnCreate and OnDestroy.
                Element.Loaded += ElementOnLoaded;
                Element.Unloaded += ElementOnUnloaded;
            }
        }

        private void OnHandllered()
        {
        }

        public void SetupCentralIconSource(ImageSource imageSource)
        {
            CentralIcon = imageSource;


            // The icon is stored even when the view has no size yet, so OnLayout can apply it
            // later; a null source clears the stored icon but leaves an existing marker.
            if (imageSource == null || Width <= 0 || Height <= 0)
            {
                return;
            }

            var icon = LoadIconWithImageSource(imageSource);


            if (CentralMarker != null)
            {
                // 删除之前的标记点。
                CentralMarker.Destroy();
                CentralMarker = null;
            }


            var markerOptions = new MarkerOptions();
            markerOptions.Visible(true);
            markerOptions.InvokeIcon(icon);

            markerOptions.InvokeZIndex(2f);
            markerOptions.Draggable(false);


            CentralMarker = AMap.AddMarker(markerOptions);
            // Integer halves of the size: a 1080x1920 view places the marker at pixel (540, 960).
            CentralMarker.SetPositionByPixels(Width / 2, Height / 2);
        }


        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
            var height = bottom - top;
            // Only the height is compared; when it differs the map view gets the frame's exact
            // width and height and is laid out again.
            if (height != _mapView.Height)
            {
                _mapView.LayoutParameters = new LayoutParams(right - left, height);
                _mapView.RequestLayout();
            }

            // Rebuilds the central marker on every layout pass so it follows the current center.
            if (CentralIcon != null)
            {
                SetupCentralIconSource(CentralIcon);
            }
        }

        public override ViewGroup.LayoutParams LayoutParameters
        {
            get => base.LayoutParameters;
            set => base.LayoutParameters = value;
        }

        private BitmapDescriptor LoadIconWithImageSource(ImageSource imageSource)
        {
            if (imageSource is FileImageSource fileImageSource)
            {
                string file = fileImageSource.File;


                // A relative name that is not an existing file is first tried as a drawable
                // resource; if none matches, or the path is rooted or exists, it is loaded as a
                // file.
                if (!Path.IsPathRooted(file) && !System.IO.File.Exists(file))
                {
                    var drawableId = Microsoft.Maui.Controls.Compatibility.Platform.Android.ResourceManager.GetDrawableId(global::Android.App.Application.Context, file);
                    if (drawableId > 0)
                    {
                        // 从Drawable资源加载
                        return BitmapDescriptorFactory.FromResource(drawableId);
                    }
                }


                // 加载本地文件图片
                return BitmapDescriptorFactory.FromFile(file);
            }
            else
            {
                // Any ImageSource that is not a file source yields no descriptor.
                return null;
            }
        }


        private void MoveCamera(double latitude, double longitude, float zoom = DefaultZoom, bool animate = false)
        {
            var newCameraPosition =
                CameraUpdateFactory.NewCameraPosition(CameraPosition.FromLatLngZoom(new LatLng(latitude, longitude),
                    zoom));
            if (animate)
            {
                AMap.AnimateCamera(newCameraPosition);
            }
            else
                AMap?.MoveCamera(newCameraPosition);
        }

        private void ElementOnUnloaded(object sender, EventArgs e)
        {
            // Destroys the native map view and detaches both lifecycle handlers, so a later Loaded
            // event does not recreate it.
            _mapView?.OnDestroy();
            Element.Loaded -= ElementOnLoaded;
            Element.Unloaded -= ElementOnUnloaded;
        }

        private void ElementOnLoaded(object sender, EventArgs e)
        {
            _mapView?.OnCreate(null);
        }


        private void Release()
        {
            // The subscription is disposed first so the marker handler is detached before the
            // client and its subject are disposed.
            _locationSubscription?.Dispose();
            _locationSubscription = null;
            _locationClient.Dispose();
            _locationClient = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs only on explicit disposal; the finalizer path releases nothing here.
                _mapView?.Dispose();
                AMap?.Dispose();
                Release();
            }


            base.Dispose(disposing);
        }

        #endregion
    }
}
