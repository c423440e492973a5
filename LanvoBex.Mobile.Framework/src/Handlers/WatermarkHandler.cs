/*
 * Renders a transparent overlay image of the given size. Near the top left it draws the current
 * time, a fixed caption, and the date with its zh-CN abbreviated weekday. Optional text lines are
 * wrapped into a translucent band at the bottom. All sizes scale with the width. The drawing uses
 * an Android Bitmap and Canvas, and the result is PNG-encoded and decoded into an SKBitmap. The
 * class also holds a lazily chosen SkiaSharp typeface in a weak cache.
 */
using Android.Graphics;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.Handlers
{
    public class WatermarkHandler
    {
        private static WeakReference<SKTypeface> _cacheTypeFace;

        /// <summary>
        /// Returns a typeface still held by the weak cache if there is one. Otherwise it picks
        /// PingFang SC on iOS or arial on Android when the font manager lists that family, falls
        /// back to SKTypeface.Default, and stores the choice in the cache.
        /// </summary>
        private static readonly Lazy<SKTypeface> _waterTypeFace = new(() =>
        {
            if (_cacheTypeFace != null && _cacheTypeFace.TryGetTarget(out var cacheValue))
                return cacheValue;

            SKTypeface typeFace = null;
            if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.iOS)
            {
                var fontName = SKFontManager.Default.FontFamilies.FirstOrDefault(font => string.Equals("PingFang SC", font));
                if (!string.IsNullOrEmpty(fontName))
                    typeFace = SKFontManager.Default.MatchFamily(fontName, SKFontStyle.Normal);
            }
            if (Microsoft.Maui.Devices.DeviceInfo.Platform == Microsoft.Maui.Devices.DevicePlatform.Android)
            {
                var fontName = SKFontManager.Default.FontFamilies.FirstOrDefault(font => string.Equals("arial", font));
                if (!string.IsNullOrEmpty(fontName))
                    typeFace = SKFontManager.Default.MatchFamily(fontName, SKFontStyle.Normal);
            }
            typeFace ??= SKTypeface.Default;
            if (_cacheTypeFace == null)
                _cacheTypeFace = new WeakReference<SKTypeface>(typeFace);
            else
                _cacheTypeFace.SetTarget(typeFace);
            return typeFace;
        });

        public static Task<SKBitmap> HandlerAsync(int width, int height, string[] additions)
        {
            // Argb8888 with mutable set to true gives an editable bitmap with an alpha channel,
            // and the Clear draw makes every pixel transparent.
            using var bitmapNotes = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888!, true);

            using var canvasNotes = new Canvas(bitmapNotes);
            canvasNotes.DrawColor(Color.Transparent, PorterDuff.Mode.Clear);
            // Every measure is a fraction of the width. For width 1080: padding 72, contentPadding
            // about 49.1, titlePadding about 30.9, contentTimeHeight 12, textSize 27,
            // textLargeSize about 83.1 and contentLineHeight 9.
            var scaleContent = width;
            var padding = scaleContent / 15f;
            var contentPadding = scaleContent / 22f;
            var titlePadding = scaleContent / 35f;
            var contentTimeHeight = padding / 6f;
            var textSize = scaleContent / 40f;
            var textLargeSize = scaleContent / 13f;
            var contentMainHeight = textSize;
            var contentLineHeight = contentMainHeight / 3f;
            var waterPaint = new Paint
            {
                Color = Color.White,
                TextSize = textSize
            };

            var contentWidth = (padding - contentPadding) * .9f;
            canvasNotes.DrawRect(contentPadding, titlePadding, contentWidth, textSize + contentTimeHeight + textLargeSize + contentLineHeight + contentTimeHeight, waterPaint);
            using (waterPaint)
            {
                waterPaint.TextSize = textLargeSize;
                var time = DateTime.Now.ToString("HH:mm");
                canvasNotes.DrawText(time, padding, titlePadding + textSize + contentTimeHeight + textLargeSize, waterPaint);

                // From here on the paint uses the small contentLineHeight size, which the caption,
                // the date and every addition line share.
                waterPaint.TextSize = contentLineHeight;
                canvasNotes.DrawText("示例公司", padding, titlePadding + textSize, waterPaint);

                var date = DateTime.Today.ToString("yyyy.MM.dd");
                var dayInWeek = new CultureInfo("zh-CN").DateTimeFormat.AbbreviatedDayNames[(int)DateTime.Today.DayOfWeek];
                canvasNotes.DrawText($"{date} {dayInWeek}", padding, titlePadding + textSize + contentTimeHeight + textLargeSize + contentLineHeight + contentTimeHeight, waterPaint);

                if (additions != null && additions.Length != 0)
                {
                    var maxAdditionWidth = width - contentPadding * 2;
                    var contentList = new List<Tuple<string, bool>>();
                    foreach (var item in additions)
                    {
                        if (string.IsNullOrEmpty(item))
                        {
                            continue;
                        }

                        contentList.AddRange(ConvertFillStrings(waterPaint, maxAdditionWidth, item));
                    }

                    var lineHeight = contentTimeHeight + waterPaint.TextSize;
                    // The band is one lineHeight per line plus two contentTimeHeight margins. For
                    // width 1080 with 3 lines, that is 21 × 3 + 24 = 87, so the band starts 87
                    // pixels above the bottom.
                    var spaceHeight = lineHeight * contentList.Count + contentTimeHeight * 2;
                    var oy = height - spaceHeight;
                    var oxLine = height - spaceHeight;
                    var cbPaint = new Paint
                    {
                        Color = new Color(24, 24, 24, 52)
                    };
                    canvasNotes.DrawRect(0, oy, width, height, cbPaint);
                    cbPaint.Dispose();
                    var offsetY = oxLine + lineHeight;
                    foreach (var item in contentList)
                    {
                        // The first line of each addition is right-aligned so it ends
                        // contentPadding from the right edge; wrapped continuation lines start at
                        // contentPadding.
                        canvasNotes.DrawText(item.Item1, item.Item2 ? maxAdditionWidth - waterPaint.MeasureText(item.Item1) + contentPadding : contentPadding, offsetY, waterPaint);
                        offsetY += lineHeight;
                    }
                }

                var memoryStream = new MemoryStream();
                // PNG encoding keeps the transparent pixels when the Android bitmap is turned into
                // a SkiaSharp bitmap.
                bitmapNotes.Compress(Bitmap.CompressFormat.Png, 100, memoryStream);
                var bytes = memoryStream.ToArray();
                var bitmap = SKBitmap.Decode(bytes);

                return Task.FromResult(bitmap);
            }
        }

        /// <summary>
        /// Wraps one string into lines no wider than contentWidth by measuring a growing prefix one
        /// character at a time; only the first returned line is flagged true.
        /// </summary>
        private static IEnumerable<Tuple<string, bool>> ConvertFillStrings(Paint paint, float contentWidth, string origional)
        {
            if (origional == null)
                return Array.Empty<Tuple<string, bool>>();

            var contentList = new List<Tuple<string, bool>>();
            var builder = new StringBuilder();
            var contentString = origional;
            for (var index = 0; index < contentString.Length; index++)
            {
                builder.Append(contentString.Substring(index, 1));

                // The Length > 1 check keeps a single character that is wider than the limit on
                // its own line, instead of retrying it forever.
                if (paint.MeasureText(builder.ToString()) > contentWidth && builder.Length > 1)
                {
                    builder.Remove(builder.Length - 1, 1);
                    contentList.Add(new Tuple<string, bool>(builder.ToString(), contentList.Count == 0));
                    // The overflowing character starts the next line: the remaining text becomes
                    // the new string, and index -1 becomes 0 after the loop increment. If five
                    // characters fit, ABCDEFGHIJKL gives ABCDE (true), FGHIJ and KL.
                    contentString = contentString.Substring(index);
                    builder.Clear();
                    index = -1;
                }
            }

            // Whatever has not overflowed, including a string that fits whole, becomes the last
            // line.
            if (builder.Length > 0)
            {
                contentList.Add(new Tuple<string, bool>(builder.ToString(), contentList.Count == 0));
            }

            return contentList.ToArray(); ;
        }
    }
}
