// Stand-in for ZXing.Net.Maui.BarcodeReaderOptions: what a camera reader looks for.
namespace ZXing.Net.Maui;

public class BarcodeReaderOptions
{
    public bool AutoRotate { get; set; }

    public bool Multiple { get; set; }

    public BarcodeFormat Formats { get; set; }
}
