#if ANDROID
using LanvoBex.Mobile.Framework.Handlers;
#endif
using SkiaSharp;
using System;
using System.IO;
using System.Threading.Tasks;

namespace LanvoBex.Mobile.Framework.Helpers;

public class ImageHelper
{
        /// <summary>
        /// 以照片文件的路径为参数对照片添加水印，返回添加水印之后的照片数据
        /// </summary>
        /// <param name="path">图片文件的绝对路径</param>
        /// <param name="additionalInfo">水印额外信息</param>
        /// <returns></returns>
        public static Task<byte[]> AddWatermarkAsync(string path, params string[] additionalInfo)
        {
            return Task.Run(async () =>
            {
                int quality = 100;
                var file = new FileInfo(path);
                if (file.Length > TargetSize)
                {
                    //照片大小在 10M 左右的时候，老设备就会在解码照片或者添加水印时发生内存溢出，
                    //为了避免内存溢出的情况发生，当照片元文件大于 0.5M 时进行界面压缩操作
                    quality = (int)Math.Pow(Math.E, (45.0 - file.Length / TargetSize) / 10);
                }
                using (FileStream stream = File.OpenRead(path))
                {
                    SKEncodedOrigin origin;
                    using (SKCodec codec = SKCodec.Create(path))
                    {
                        origin = codec.EncodedOrigin;
                    }
                    using (SKBitmap bitmap = AutoOrient(SKBitmap.Decode(stream), origin))
                    {
#if ANDROID
                        SKBitmap waterBmp = await WatermarkHandler.HandlerAsync(bitmap.Width, bitmap.Height, additionalInfo);
                        using (var memStream = new MemoryStream())
                        {
                            using (var wstream = new SKManagedWStream(memStream))
                            {
                                SKPixmap.Encode(wstream, waterBmp, SKEncodedImageFormat.Png, 50);
                                var neoBmp = SKBitmap.Decode(memStream.ToArray());
                                waterBmp.Dispose();
                                waterBmp = neoBmp;
                            }
                        }

#endif
                        using (SKCanvas canvas = new SKCanvas(bitmap))
                        {
#if ANDROID
                            var bmpPaint = new SKPaint() { BlendMode = SKBlendMode.SrcOver };
                            int storeCount = canvas.SaveLayer();
                            canvas.DrawBitmap(waterBmp, 0, 0, bmpPaint);
                            canvas.RestoreToCount(storeCount);
                            waterBmp.Dispose();
                            bmpPaint.Dispose();
#endif
                            using (var memStream = new MemoryStream())
                            {
                                using (var wstream = new SKManagedWStream(memStream))
                                {
                                    SKPixmap.Encode(wstream, bitmap, SKEncodedImageFormat.Jpeg, quality);
                                    var data = memStream.ToArray();
                                    return data;
                                }
                            }
                        }
                    }
                }
            });
        }

        public static Task<byte[]> AddWatermarkAsync(Stream stream, params string[] additionalInfo)
        {
            return Task.Run(async () =>
            {
                int quality = 100;
                if (stream.Length > TargetSize)
                {
                    //照片大小在 10M 左右的时候，老设备就会在解码照片或者添加水印时发生内存溢出，
                    //为了避免内存溢出的情况发生，当照片元文件大于 0.5M 时进行界面压缩操作
                    quality = (int)Math.Pow(Math.E, (45.0 - stream.Length / TargetSize) / 10);
                }
                SKEncodedOrigin origin;
                SKBitmap decoded;
                using (SKCodec codec = SKCodec.Create(stream))
                {
                    origin = codec.EncodedOrigin;
                    decoded = SKBitmap.Decode(codec);
                }
                using (SKBitmap bitmap = AutoOrient(decoded, origin))
                {
#if ANDROID
                    SKBitmap waterBmp = await WatermarkHandler.HandlerAsync(bitmap.Width, bitmap.Height, additionalInfo);
                    using (var memStream = new MemoryStream())
                    {
                        using (var wstream = new SKManagedWStream(memStream))
                        {
                            SKPixmap.Encode(wstream, waterBmp, SKEncodedImageFormat.Png, 50);
                            var neoBmp = SKBitmap.Decode(memStream.ToArray());
                            waterBmp.Dispose();
                            waterBmp = neoBmp;
                        }
                    }
#endif
                    using (SKCanvas canvas = new SKCanvas(bitmap))
                    {
#if ANDROID
                        var bmpPaint = new SKPaint() { BlendMode = SKBlendMode.SrcOver };
                        int storeCount = canvas.SaveLayer();
                        canvas.DrawBitmap(waterBmp, 0, 0, bmpPaint);
                        canvas.RestoreToCount(storeCount);
                        waterBmp.Dispose();
                        bmpPaint.Dispose();
#endif
                        using (var memStream = new MemoryStream())
                        {
                            using (var wstream = new SKManagedWStream(memStream))
                            {
                                SKPixmap.Encode(wstream, bitmap, SKEncodedImageFormat.Jpeg, quality);
                                var data = memStream.ToArray();
                                return data;
                            }
                        }
                    }
                }
            });
        }
        const double TargetSize = 0.5 * 1000 * 1024; //如果文件大于该大小需要进行界面压缩
        /// <summary>
        /// 进行矫正目标Bitmap
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="origin"></param>
        /// <returns></returns>
        private static SKBitmap AutoOrient(SKBitmap bitmap, SKEncodedOrigin origin)
        {
            SKBitmap rotge;
            switch (origin)
            {
                case SKEncodedOrigin.BottomRight:
                    {
                        var rotated = new SKBitmap(bitmap.Width, bitmap.Height, bitmap.ColorType, bitmap.AlphaType);

                        using (var surface = new SKCanvas(rotated))
                        {
                            surface.Translate(bitmap.Width, bitmap.Height);
                            surface.RotateDegrees(180);
                            surface.DrawBitmap(bitmap, 0, 0);
                            bitmap.Dispose();
                        }
                        return rotated;
                    }
                case SKEncodedOrigin.RightTop:
                    {
                        rotge = new SKBitmap(bitmap.Height, bitmap.Width);

                        using (var surface = new SKCanvas(rotge))
                        {
                            surface.Translate(bitmap.Height, 0);
                            surface.RotateDegrees(90);
                            surface.DrawBitmap(bitmap, 0, 0);
                        }
                        bitmap.Dispose();
                        return rotge;
                    }
                case SKEncodedOrigin.LeftBottom:
                    {
                        rotge = new SKBitmap(bitmap.Height, bitmap.Width);

                        using (var surface = new SKCanvas(rotge))
                        {
                            surface.Translate(0, bitmap.Width);
                            surface.RotateDegrees(270);
                            surface.DrawBitmap(bitmap, 0, 0);
                        }
                        bitmap.Dispose();
                        return rotge;
                    }
            }
            return bitmap;
        }
    }
