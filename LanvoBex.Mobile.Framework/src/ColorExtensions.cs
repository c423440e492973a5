/*
 * Converts a MAUI Color, whose channels are fractions from 0 to 1, into a SkiaSharp SKColor with
 * byte channels.
 */
using Microsoft.Maui.Graphics;
using SkiaSharp;

namespace LanvoBex.Mobile.Framework
{
    /// <summary>
    /// 颜色扩展
    /// </summary>
    public static class ColorExtensions
    {
        /// <summary>
        /// 转换为 SKColor
        /// </summary>
        /// <returns></returns>
        public static SKColor ToSKColor(this Color color)
        {
            // Each channel is scaled by 255 and then truncated, so 0.5 becomes 127 rather than
            // 128.
            return new SKColor((byte)(color.Red * 255d),
                (byte)(color.Green * 255d),
                (byte)(color.Blue * 255d),
                (byte)(color.Alpha * 255d));
        }
    }
}
