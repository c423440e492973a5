/*
 * Wraps a map control in a reusable view that holds a bindable flavor setting and the latest
 * location report. Location reports from the map update CurrentLocation, which raises a property
 * change, and are then re-raised to this view's subscribers. Camera-change subscriptions pass
 * straight through to the inner map, and both tap handlers ask the map to locate again.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Services;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;

namespace LanvoBex.ShopApp.Views.Map;

public partial class LocationMapView : ContentView
{
    /// <summary>
    /// 当前位置
    /// </summary>
    private AMapLocationInfo? _currentLocation;

    public LocationFlavor LocationFlavor
    {
        get { return (LocationFlavor)GetValue(LocationFlavorProperty); }
        set { SetValue(LocationFlavorProperty, value); }
    }

    /// <summary>
    /// Two-way binding, so flavor changes made inside the view reach the bound source.
    /// </summary>
    public static readonly BindableProperty LocationFlavorProperty = BindableProperty.Create(
        "LocationFlavor",
        typeof(LocationFlavor),
        typeof(LocationMapView),
        new LocationFlavor(), BindingMode.TwoWay);

    /// <summary>
    /// 当前位置
    /// </summary>
    public AMapLocationInfo? CurrentLocation
    {
        get
        {
            return _currentLocation;
        }

        set
        {
            _currentLocation = value;
            OnPropertyChanged(nameof(CurrentLocation));
        }
    }

    public LocationMapView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Handlers are attached to the inner map's event rather than stored here.
    /// </summary>
    public event EventHandler<EventArg<Latlng>>? CameraChanged
    {
        add
        {
            this.MapView.CameraChanged += value;
        }
        remove
        {
            this.MapView.CameraChanged -= value;
        }
    }

    /// <summary>
    /// 监听定位时
    /// </summary>
    public event EventHandler<EventArg<AMapLocationInfo>>? LocationChanged;

    /// <summary>
    /// CurrentLocation is set before re-raising, so subscribers that read it see the new fix.
    /// </summary>
    private void OnLocationChanged(object? sender, EventArg<AMapLocationInfo> arg)
    {
        this.CurrentLocation = arg.Data;
        LocationChanged?.Invoke(this, arg);
    }

    private void OnLocateTapped(object? sender, TappedEventArgs e)
    {
        this.MapView.ForceLocation();
    }


    private void RefreshLocationTapped(object? sender, TappedEventArgs e)
    {
        this.MapView.ForceLocation();
    }

}
