// Stand-in for ZXing.Net.Maui.BarcodeFormat / BarcodeFormats: the symbologies a reader looks for.
namespace ZXing.Net.Maui;

/// <summary>
/// Omits members the library has, such as Aztec and DataMatrix.
/// </summary>
[Flags]
public enum BarcodeFormat
{
    CodaBar = 1 << 1,
    Code39 = 1 << 2,
    Code93 = 1 << 3,
    Code128 = 1 << 4,
    Ean8 = 1 << 6,
    Ean13 = 1 << 7,
    Itf = 1 << 8,
    QrCode = 1 << 11,
    UpcA = 1 << 14,
    UpcE = 1 << 15
}

public static class BarcodeFormats
{
    public const BarcodeFormat OneDimensional =
        BarcodeFormat.CodaBar | BarcodeFormat.Code39 | BarcodeFormat.Code93 | BarcodeFormat.Code128
        | BarcodeFormat.Ean8 | BarcodeFormat.Ean13 | BarcodeFormat.Itf | BarcodeFormat.UpcA | BarcodeFormat.UpcE;
}
