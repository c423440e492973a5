/*
 * A MAUI view that carries map settings as bindable properties and relays map events through its
 * public send methods. Callers use SendCameraChanged and SendLocationChanged to raise the matching
 * public events for subscribers, while ForceLocation raises ForceLocated, which only code in this
 * assembly can subscribe to. Each raise does nothing when no handler is attached.
 */
using Microsoft.Maui.Controls.Internals;
using LanvoBex.Mobile.Framework.Services;

namespace LanvoBex.Mobile.Framework;

public class NMapView : View
{
    /// <summary>
    /// The default is null, so no flavor applies until one is set or bound.
    /// </summary>
    public static readonly BindableProperty LocationFlavorProperty = BindableProperty.Create(nameof(LocationFlavor), typeof(LocationFlavor), typeof(NMapView), default(LocationFlavor), BindingMode.OneWay);

    public LocationFlavor LocationFlavor { get => (LocationFlavor)GetValue(LocationFlavorProperty); set => SetValue(LocationFlavorProperty, value); }
    public event EventHandler<EventArg<Latlng>> CameraChanged;
    public event EventHandler<EventArg<AMapLocationInfo>> LocationChanged;
    internal event EventHandler<EventArgs> ForceLocated;

    /// <summary>
    /// The string default becomes an ImageSource through its implicit conversion.
    /// </summary>
    public static readonly BindableProperty CentralIconProperty = BindableProperty.Create(nameof(CentralIcon), typeof(ImageSource), typeof(NMapView), (ImageSource)"selected_location", BindingMode.OneWay);
    public ImageSource CentralIcon { get => (ImageSource)GetValue(CentralIconProperty); set => SetValue(CentralIconProperty, value); }

    #region Sent Message
    public void SendCameraChanged(double latitude, double longitude)
    {
        var latlng = new Latlng(latitude, longitude);
        CameraChanged?.Invoke(this, new EventArg<Latlng>(latlng));
    }

    public void SendLocationChanged(AMapLocationInfo locationInfo)
    {
        LocationChanged?.Invoke(this, new EventArg<AMapLocationInfo>(locationInfo));
    }

    public void ForceLocation()
    {
        ForceLocated?.Invoke(this, EventArgs.Empty);
    }
    #endregion

}
