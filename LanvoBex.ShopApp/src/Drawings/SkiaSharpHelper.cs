/*
 * Draws a progress ring as PNG bytes. An arc whose sweep is proportional to a percentage is
 * stroked onto a new bitmap from the top, then encoded. The second overload takes a MAUI Color and
 * forwards it as hex text to the first. The class also keeps a fixed, ordered list of named Skia
 * colours, built once when the type is initialised.
 */
using SkiaSharp;

namespace LanvoBex.ShopApp.Drawings;

internal class SkiaSharpHelper
{
    /// <summary>
    /// The ratio is a percentage, so 25 draws a quarter ring. The color text must be something
    /// SKColor.Parse accepts, such as "#RRGGBB" or "#AARRGGBB", or parsing fails before anything is
    /// drawn.
    /// </summary>
    public static byte[] DrawRatioRing(decimal ratio, int width, int height, float strockWidth, string color)
    {
        using var bitmap = new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul);
        using var skCanvas = new SKCanvas(bitmap);
        // A stroke is centred on its path, so the oval is inset by half the stroke on every side.
        // With width 100 and strockWidth 10 it spans 5 to 95, and the stroke's outer edge meets
        // the bitmap edge instead of being clipped.
        var skRect = new SKRect(strockWidth / 2, strockWidth / 2, width - strockWidth / 2, height - strockWidth / 2);
        // Skia measures angles from 3 o'clock, so -90 degrees starts the arc at 12 o'clock.
        var startAngle = -90f;
        // Ratio 37.5 gives 360 × 37.5 / 100 = 135 degrees. The positive sweep runs clockwise in
        // Skia's y-down space.
        var sweepAngle = 360f * (float)ratio / 100f;
        using (var paint = new SKPaint
        {
            Color = SKColor.Parse(color),
            IsAntialias = true,
            Style = SKPaintStyle.Stroke,
            StrokeWidth = strockWidth
        })
        {
            // Src writes the paint colour, alpha included, straight into the pixels instead of
            // blending it over what is there.
            paint.BlendMode = SKBlendMode.Src;
            // Passing false for useCenter strokes only the curved edge, not lines back to the
            // centre.
            skCanvas.DrawArc(skRect, startAngle, sweepAngle, false, paint);
        }
        // The bitmap is snapshotted into an image and encoded as PNG. PNG is lossless, so the
        // quality argument does not change the pixels.
        using (var image = SKImage.FromBitmap(bitmap))
        using (var stream = image.Encode(SKEncodedImageFormat.Png, 100))
        {
            // The encoded data is copied out to a byte array before the stream and image are
            // disposed, so the caller gets an independent buffer.
            return stream.ToArray(); 
        }     
    }

    /// <summary>
    /// ToArgbHex(false) leaves out the alpha channel and gives "#RRGGBB", so the ring drawn by this
    /// overload is fully opaque.
    /// </summary>
    public static byte[] DrawRatioRing(decimal ratio, int width, int height, float strockWidth, Microsoft.Maui.Graphics.Color color)
    {
        return DrawRatioRing(ratio, width, height, strockWidth, color.ToArgbHex(false));
    }

    /// <summary>
    /// The reference is readonly, but the list itself can still be changed. It is filled once
    /// during static initialisation, and positions in it follow the order in GetColors.
    /// </summary>
    private static readonly List<SKColor> Colors = GetColors();

    /// <summary>
    /// Each call builds a new list in a fixed order; Transparent is one of the entries.
    /// </summary>
    private static List<SKColor> GetColors()
    {
        List<SKColor> colors = new()
        {
            SKColors.AliceBlue,
            SKColors.PaleGreen,
            SKColors.PaleGoldenrod,
            SKColors.Orchid,
            SKColors.OrangeRed,
            SKColors.Orange,
            SKColors.OliveDrab,
            SKColors.Olive,
            SKColors.OldLace,
            SKColors.Navy,
            SKColors.NavajoWhite,
            SKColors.Moccasin,
            SKColors.MistyRose,
            SKColors.MintCream,
            SKColors.MidnightBlue,
            SKColors.MediumVioletRed,
            SKColors.MediumTurquoise,
            SKColors.MediumSpringGreen,
            SKColors.LightSlateGray,
            SKColors.LightSteelBlue,
            SKColors.LightYellow,
            SKColors.Lime,
            SKColors.LimeGreen,
            SKColors.Linen,
            SKColors.PaleTurquoise,
            SKColors.Magenta,
            SKColors.MediumAquamarine,
            SKColors.MediumBlue,
            SKColors.MediumOrchid,
            SKColors.MediumPurple,
            SKColors.MediumSeaGreen,
            SKColors.MediumSlateBlue,
            SKColors.Maroon,
            SKColors.PaleVioletRed,
            SKColors.PapayaWhip,
            SKColors.PeachPuff,
            SKColors.Snow,
            SKColors.SpringGreen,
            SKColors.SteelBlue,
            SKColors.Tan,
            SKColors.Teal,
            SKColors.Thistle,
            SKColors.SlateGray,
            SKColors.Tomato,
            SKColors.Violet,
            SKColors.Wheat,
            SKColors.White,
            SKColors.WhiteSmoke,
            SKColors.Yellow,
            SKColors.YellowGreen,
            SKColors.Turquoise,
            SKColors.LightSkyBlue,
            SKColors.SlateBlue,
            SKColors.Silver,
            SKColors.Peru,
            SKColors.Pink,
            SKColors.Plum,
            SKColors.PowderBlue,
            SKColors.Purple,
            SKColors.Red,
            SKColors.SkyBlue,
            SKColors.RosyBrown,
            SKColors.SaddleBrown,
            SKColors.Salmon,
            SKColors.SandyBrown,
            SKColors.SeaGreen,
            SKColors.SeaShell,
            SKColors.Sienna,
            SKColors.RoyalBlue,
            SKColors.LightSeaGreen,
            SKColors.LightSalmon,
            SKColors.LightPink,
            SKColors.Crimson,
            SKColors.Cyan,
            SKColors.DarkBlue,
            SKColors.DarkCyan,
            SKColors.DarkGoldenrod,
            SKColors.DarkGray,
            SKColors.Cornsilk,
            SKColors.DarkGreen,
            SKColors.DarkMagenta,
            SKColors.DarkOliveGreen,
            SKColors.DarkOrange,
            SKColors.DarkOrchid,
            SKColors.DarkRed,
            SKColors.DarkSalmon,
            SKColors.DarkKhaki,
            SKColors.DarkSeaGreen,
            SKColors.CornflowerBlue,
            SKColors.Chocolate,
            SKColors.AntiqueWhite,
            SKColors.Aqua,
            SKColors.Aquamarine,
            SKColors.Azure,
            SKColors.Beige,
            SKColors.Bisque,
            SKColors.Coral,
            SKColors.Black,
            SKColors.Blue,
            SKColors.BlueViolet,
            SKColors.Brown,
            SKColors.BurlyWood,
            SKColors.CadetBlue,
            SKColors.Chartreuse,
            SKColors.BlanchedAlmond,
            SKColors.Transparent,
            SKColors.DarkSlateBlue,
            SKColors.DarkTurquoise,
            SKColors.IndianRed,
            SKColors.Indigo,
            SKColors.Ivory,
            SKColors.Khaki,
            SKColors.Lavender,
            SKColors.LavenderBlush,
            SKColors.HotPink,
            SKColors.LawnGreen,
            SKColors.LightBlue,
            SKColors.LightCoral,
            SKColors.LightCyan,
            SKColors.LightGoldenrodYellow,
            SKColors.LightGray,
            SKColors.LightGreen,
            SKColors.LemonChiffon,
            SKColors.DarkSlateGray,
            SKColors.Honeydew,
            SKColors.Green,
            SKColors.DarkViolet,
            SKColors.DeepPink,
            SKColors.DeepSkyBlue,
            SKColors.DimGray,
            SKColors.DodgerBlue,
            SKColors.Firebrick,
            SKColors.GreenYellow,
            SKColors.FloralWhite,
            SKColors.Fuchsia,
            SKColors.Gainsboro,
            SKColors.GhostWhite,
            SKColors.Gold,
            SKColors.Goldenrod,
            SKColors.Gray,
            SKColors.ForestGreen
        };
        return colors;
    }
}
