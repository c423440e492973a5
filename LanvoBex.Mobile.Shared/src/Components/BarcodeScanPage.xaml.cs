/*
 * Modal barcode scanning page around a reader view, which gets auto-rotating options (QR and
 * Code128 by default) after the component is built. Each detection vibrates, then hands the
 * results to an async Callback while detection is paused. Taps close the modal or toggle the
 * torch, and appearing and disappearing switch the status bar between black/light and white/dark
 * styling.
 */
using System.Linq;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Framework.Control;
using Microsoft.Maui;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using ZXing.Net.Maui;

namespace LanvoBex.Mobile.Shared.Components;

/// <summary>
/// 扫码识别界面（自定义界面）
/// </summary>
public partial class BarcodeScanPage : IDisposable
{
    const BarcodeFormat DefaultFormat = BarcodeFormat.QrCode | BarcodeFormat.Code128;

    public BarcodeScanPage() : this(DefaultFormat, true) { }
    public BarcodeScanPage(BarcodeFormat formats, bool multiple) : this(new BarcodeReaderOptions() { AutoRotate = true, Multiple = multiple, Formats = formats })
    { }
    public BarcodeScanPage(BarcodeReaderOptions options)
    {
        InitializeComponent();
        // ReaderView exists only after InitializeComponent, so options are assigned here.
        ReaderView.Options = options;
    }

    public Func<BarcodeResult[], Task<bool>>? Callback { get; set; }

    private async void BarcodesDetected(object sender, BarcodeDetectionEventArgs args)
    {
        Vibration.Default.Vibrate();
        // Without a callback, the device still vibrates but detection keeps running.
        if (Callback == null) return;

        // Paused before awaiting so the callback is not re-entered by further detections while it
        // runs.
        ReaderView.IsDetecting = false;
        var result = await Callback.Invoke(args.Results);
        // A true result keeps scanning stopped; false resumes it.
        ReaderView.IsDetecting = !result;
    }
    private async void Close(object sender, TappedEventArgs e) => await Microsoft.Maui.Controls.Application.Current!.MainPage!.Navigation.PopModalAsync();
    private void ToggleTorch(object sender, TappedEventArgs e)
    {
        ReaderView.IsTorchOn = !ReaderView.IsTorchOn;
    }
    protected override void OnAppearing()
    {
        base.Behaviors.Add(new StatusBarBehavior
        {
            StatusBarColor = Colors.Black,
            StatusBarStyle = StatusBarStyle.LightContent,
        });
    }
    protected override void OnDisappearing()
    {
        // Restyles the first status bar behavior found; nothing changes if none is present.
        var statusBarBehavior1 = this.Behaviors.OfType<StatusBarBehavior>().FirstOrDefault();

        if (statusBarBehavior1 is not null)
        {
            statusBarBehavior1.StatusBarColor = Colors.White;
            statusBarBehavior1.StatusBarStyle = StatusBarStyle.DarkContent;
        }
    }

    public void Dispose()
    {
        ReaderView.IsDetecting = false;
        Callback = null;
        GC.Collect();
        GC.SuppressFinalize(this);
    }
}
