// Stand-in for ZXing.Net.Maui.CameraLocation and ICameraBarcodeReaderView, the reader view's side
// that the camera (the platform) talks to.
namespace ZXing.Net.Maui;

public enum CameraLocation
{
    Rear,
    Front
}

public interface ICameraBarcodeReaderView : IView
{
    /// <summary>The camera hands over the barcodes it decoded in a frame.</summary>
    void BarcodesDetected(BarcodeDetectionEventArgs args);
}
