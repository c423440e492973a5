namespace LanvoBex.ShopApp.Views.Common;

using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.Mobile.Framework.Services;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.Utils;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices.Sensors;

[ShellRoute("amap")]
public partial class AmapPoiPickPage : ContentPage
{
    /// <summary>
    /// The sheet has exactly two states; UpdateState alternates between them.
    /// </summary>
    private const int STATE_INIT = 0;
    private const int STATE_EXPAND = 1;

    private int _state = STATE_INIT;
    private double _heightInit;
    private double _heightExpand;

    private readonly AmapPoiPickViewModel _viewmodel;

    public AmapPoiPickPage()
    {
        InitializeComponent();
        _viewmodel = (AmapPoiPickViewModel)this.BindingContext;
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        // The sheet heights are taken from the first nonzero page height only; later size changes,
        // such as rotation or the keyboard, keep the original 40% and 65% values. Example: an
        // 800-high page gives 320 and 520.
        if (_heightInit == 0)
        {
            this.grid.HeightRequest = _heightInit = height * 0.4;
            _heightExpand = height * 0.65;
        }
    }

    /// <summary>
    /// A drag only toggles the sheet; its distance and direction are ignored, so any completed or
    /// canceled pan flips between the two heights.
    /// </summary>
    private void PositionerPanUpdated(object sender, PanUpdatedEventArgs e)
    {
        if (e.StatusType == GestureStatus.Started)
        {
            this.indicator.Fill = Color.FromRgb(240, 240, 240);
            return;
        }
        if (e.StatusType != GestureStatus.Running)
        {
            this.indicator.Fill = Color.FromArgb("#e6e6e6");
            this.UpdateState();
        }
    }

    private void PositionerTapped(object sender, EventArgs e)
    {
        this.UpdateState();
    }

    void UpdateState()
    {
        if (_state == STATE_INIT)
        {
            _state = STATE_EXPAND;

            this.grid.HeightRequest = _heightExpand;
        }
        else if (_state == STATE_EXPAND)
        {
            _state = STATE_INIT;

            this.grid.HeightRequest = _heightInit;
        }
    }

    private void OnCameraChanged(object sender, AMapView.CameraChangeArgs e)
    {
        // Coordinates are rounded to 6 decimal places before searching, so each camera move issues
        // a new search for the new centre.
        this._viewmodel.SearchRequest.Longitude = Math.Round(e.Target.Longtitude, 6);
        this._viewmodel.SearchRequest.Latitude = Math.Round(e.Target.Latitude, 6);

        this._viewmodel.SearchCommand.Execute(null);
    }

    private void OnMarkersChanged(object sender, AMapView.MarkersChangeArgs e)
    {

    }

    private void OnForceLocationClicked(object sender, EventArgs e)
    {
        this.MapView.ForceLocation();
    }

    private async void OnMapViewLocated(object sender, EventArg<AMapLocationInfo> e)
    {
        // A null Data carries no position and is ignored.
        if (e.Data == null)
        {
            return;
        }
        if (e.Data != null && e.Data.ErrorCode != LocationErrorCode.Success)
        {
#if ANDROID || IOS
            var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

            if (status != PermissionStatus.Granted)
            {
                Permissions.ShouldShowRationale<Permissions.LocationWhenInUse>();

                status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();

                if (status == PermissionStatus.Granted)
                {
                    this.MapView.ForceLocation();
                }
                else
                {
                    await ToastUtil.Toast("未能开启定位权限，请检查");
                }
            }
            else
#endif
            {
                await ToastUtil.Toast(e.Data.Error);
            }

            // On failure the stored current position keeps its previous value.
            return;
        }

        _viewmodel.CurrentLatitude = e.Data.Latitude;
        _viewmodel.CurrentLongitude = e.Data.Longitude;
    }
}
