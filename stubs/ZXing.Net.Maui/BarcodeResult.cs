// Stand-in for ZXing.Net.Maui.BarcodeResult / BarcodeDetectionEventArgs: decoded barcodes.
namespace ZXing.Net.Maui;

public class BarcodeResult
{
    public BarcodeResult(string value, BarcodeFormat format)
    {
        Value = value;
        Format = format;
    }

    public string Value { get; }

    public BarcodeFormat Format { get; }
}

public class BarcodeDetectionEventArgs : EventArgs
{
    public BarcodeDetectionEventArgs(BarcodeResult[] results) => Results = results;

    public BarcodeResult[] Results { get; }
}
