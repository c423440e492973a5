// Stand-in for ZXing.Net.Maui.Controls.CameraBarcodeReaderView: shows the camera and raises
// BarcodesDetected for the barcodes the camera decodes, only while IsDetecting is on. Here no camera
// exists; barcodes arrive only through ICameraBarcodeReaderView.BarcodesDetected.
namespace ZXing.Net.Maui.Controls;

public class CameraBarcodeReaderView : View, ICameraBarcodeReaderView
{
    public static readonly BindableProperty OptionsProperty =
        BindableProperty.Create(nameof(Options), typeof(BarcodeReaderOptions), typeof(CameraBarcodeReaderView), defaultValueCreator: _ => new BarcodeReaderOptions());

    public static readonly BindableProperty IsDetectingProperty =
        BindableProperty.Create(nameof(IsDetecting), typeof(bool), typeof(CameraBarcodeReaderView), true);

    /// <summary>
    /// In this stub the torch and camera settings are only stored and nothing acts on them, while
    /// the library's view switches the device torch and uses the front or rear camera as set.
    /// </summary>
    public static readonly BindableProperty IsTorchOnProperty =
        BindableProperty.Create(nameof(IsTorchOn), typeof(bool), typeof(CameraBarcodeReaderView), false);

    public static readonly BindableProperty CameraLocationProperty =
        BindableProperty.Create(nameof(CameraLocation), typeof(CameraLocation), typeof(CameraBarcodeReaderView), CameraLocation.Rear);

    public event EventHandler<BarcodeDetectionEventArgs> BarcodesDetected;

    public BarcodeReaderOptions Options
    {
        get => (BarcodeReaderOptions)GetValue(OptionsProperty);
        set => SetValue(OptionsProperty, value);
    }

    public bool IsDetecting
    {
        get => (bool)GetValue(IsDetectingProperty);
        set => SetValue(IsDetectingProperty, value);
    }

    public bool IsTorchOn
    {
        get => (bool)GetValue(IsTorchOnProperty);
        set => SetValue(IsTorchOnProperty, value);
    }

    public CameraLocation CameraLocation
    {
        get => (CameraLocation)GetValue(CameraLocationProperty);
        set => SetValue(CameraLocationProperty, value);
    }

    void ICameraBarcodeReaderView.BarcodesDetected(BarcodeDetectionEventArgs args)
    {
        // Frames decoded while detection is paused are dropped, as on the phone.
        if (!IsDetecting)
        {
            return;
        }

        var formats = Options?.Formats ?? default;
        var results = args.Results.Where(r => formats == default || formats.HasFlag(r.Format)).ToArray();
        if (results.Length == 0)
        {
            return;
        }

        if (Options is { Multiple: false })
        {
            results = results.Take(1).ToArray();
        }

        BarcodesDetected?.Invoke(this, new BarcodeDetectionEventArgs(results));
    }
}
