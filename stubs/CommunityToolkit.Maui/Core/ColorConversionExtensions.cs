// Stand-in for CommunityToolkit.Maui.Core.Extensions.ColorConversionExtensions: a copy of a colour
// with one channel (0..1) replaced.
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Core.Extensions;

/// <summary>
/// Replaces one channel but skips the toolkit's 0..1 check, which throws when a value is out of
/// range.
/// </summary>
public static class ColorConversionExtensions
{
    public static Color WithRed(this Color baseColor, double newR) => new((float)newR, baseColor.Green, baseColor.Blue, baseColor.Alpha);

    public static Color WithGreen(this Color baseColor, double newG) => new(baseColor.Red, (float)newG, baseColor.Blue, baseColor.Alpha);

    public static Color WithBlue(this Color baseColor, double newB) => new(baseColor.Red, baseColor.Green, (float)newB, baseColor.Alpha);
}
