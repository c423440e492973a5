/*
 * Backs a web page's share panel. SetIsShowShare stores the link, title, description and thumbnail
 * URL from a ShareDto, and shows the share button only on iOS when sharing is enabled.
 * ShareCommand hands the chosen share type to ToShareAsync, which fetches the thumbnail through a
 * lazily created HttpClient, passes everything to the WeChat service, and invokes ShareCompleted
 * when the service reports OK. GetThumbData downloads the image and, above 32 KB, shrinks it with
 * SkiaSharp toward a 100-pixel box and re-encodes it as JPEG. SetIsShowShare must run before
 * sharing, since the share fields start unset.
 */
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Shared.Services;
using LanvoBex.Mobile.Shared.Wechat;
using LanvoBex.ShopApp.Data.Common;
using SkiaSharp;
using System.Collections.Concurrent;
using System.Windows.Input;

namespace LanvoBex.ShopApp.ViewModels
{
    public class WebShareViewModel : ViewmodelBase
    {
        public WebShareViewModel()
        {
            // Only wraps the client in a Lazy; no HttpClient exists until the first thumbnail
            // request.
            InitHttpClient();
            //基建
            _wechatService = DependencyService.Get<IWechatService>();
        }

        /// <summary>
        /// 分享是否成功
        /// </summary>
        public Action ShareCompleted { get; set; }

        /// <summary>
        /// 是否显示微信分享按钮
        /// </summary>
        public bool IsShowShare
        {
            get { return _isShowShare; }
            set { SetProperty(ref _isShowShare, value); }
        }

        /// <summary>
        /// 分享链接
        /// </summary>
        string _link;

        /// <summary>
        /// 分享标题
        /// </summary>
        string _title;

        /// <summary>
        /// 分享理由
        /// </summary>
        string _describe;

        /// <summary>
        /// 分享缩略图
        /// </summary>
        string _imageUrl;

        bool _isShowShare;

        IWechatService _wechatService;

        Lazy<HttpClient> _httpClient;

        private HttpClient HttpClient
        {
            get
            {
                return _httpClient.Value;
            }
        }

        public ICommand ShareCommand
        {
            get
            {
                // A new Command is built on each read; the share task is started without being
                // awaited.
                return new Command<WxShareType>(shareType =>
                {
                    ToShareAsync(shareType);
                });
            }
        }

        /// <summary>
        /// 初始化接收服务器请求
        /// </summary>
        private void InitHttpClient()
        {
            _httpClient = new Lazy<HttpClient>(() =>
            {
                // The 30-second timeout bounds each thumbnail download.
                return new HttpClient(new HttpClientHandler())
                {
                    Timeout = TimeSpan.FromSeconds(30),
                };
            });
        }

        public void SetIsShowShare(ShareDto shareDto)
        {
            // On any platform other than iOS, the button stays hidden even when the DTO enables
            // sharing; the share fields are stored either way.
            IsShowShare = DeviceInfo.Platform == DevicePlatform.iOS && shareDto.IsShareEnabled;
            _link = shareDto.ShareLink;
            _title = shareDto.ShareTitle;
            _describe = shareDto.Describe;
            _imageUrl = shareDto.ThumbnailUrl;
        }

        public void TrackAnalysisEvent(WebAnalysisEventDto dto)
        {
            // The event name comes from the DTO, and its Data is attached as a single property
            // named Data, alongside user and device info.
            EventTrack.New(dto.Name)
                .WithUserInfo()
                .WithDeviceInfo()
                .Property(nameof(dto.Data), dto.Data)
                .Track();
        }

        /// <summary>
        /// 微信分享
        /// </summary>
        /// <returns></returns>
        async Task ToShareAsync(WxShareType shareType)
        {
            byte[] thumbData = null;
            // With no thumbnail URL, thumbData stays null and the share goes ahead without an
            // image.
            if (!string.IsNullOrEmpty(_imageUrl))
            {
                //获取缩略图
                thumbData = await GetThumbData().IgnoreExceptionAsync();
            }
            var result = await _wechatService.ShareAsync(shareType, _link, _title, _describe, thumbData);
            // Only an OK error code counts as success; any other code ends without notifying.
            if (result.ErrCode == WechatErrorCode.OK)
            {
                //分享成功
                ShareCompleted.Invoke();
            }
        }

        /// <summary>
        /// 请求获取缩率图
        /// </summary>
        /// <returns></returns>
        async Task<byte[]> GetThumbData()
        {
            // This is a default token, so neither the request nor its continuations can be
            // cancelled.
            var cancellationTokenSource = default(CancellationToken);
            Uri uri = new Uri(_imageUrl, UriKind.RelativeOrAbsolute);
            // Only http and https images are fetched; any other scheme returns null.
            if(uri.Scheme != "http" && uri.Scheme != "https")
            {
                //不是http/https直接返回
                return default;
            }
            var request = new HttpRequestMessage(HttpMethod.Get, uri);
            return await (await HttpClient.SendAsync(request, cancellationTokenSource)
                .ContinueWith(task =>
                {
                    // A non-success status yields an empty array, which the next step passes
                    // through unchanged.
                    if (!task.Result.IsSuccessStatusCode)
                        //要是请求失败直接返回
                        return Task.FromResult(new byte[0]);
                    return task.Result.Content.ReadAsByteArrayAsync();
                }, cancellationTokenSource))
                .ContinueWith(task => {
                    //大于32KB(微信分享缩略图大小限制)要压缩
                    if (task.Result is null || task.Result.Length == 0 || task.Result.Length <= 32 * 1024)
                        return task.Result;
                    // Only images over 32 KB reach this point; e.g. a 20 KB thumbnail was already
                    // returned as downloaded.
                    using (SKMemoryStream stream = new SKMemoryStream(task.Result))
                    using (SKCodec codec = SKCodec.Create(stream, out SKCodecResult error))
                    {
                        // An image the codec cannot read returns null instead of the oversized
                        // original.
                        if (error != SKCodecResult.Success)
                        {
                            return default;
                        }
                        int tWidth = codec.Info.Width;
                        int tHeight = codec.Info.Height;
                        float scale = 1;
                        // Halves both sides until each is 100 or less, doubling scale each time:
                        // 640x480 becomes 320x240, then 160x120, then 80x60, with scale 8.
                        while (tWidth > 100 || tHeight > 100)
                        {
                            tWidth = tWidth / 2;
                            tHeight = tHeight / 2;
                            scale = scale * 2;
                        }
                        //解压缩院图，解压缩是都使用了降采样,采样率等于inSampleSize确定
                        SKBitmap srcBitmap = SKBitmap.Decode(codec);

                        //缩太小的话图片质量会太渣，因为缩图用不了，最好宽高都设为100，所以size设为100
                        // 在非正常比例下都进行压缩,取宽高最大的一个值,比例固定,不会导致图片扭曲
                        int size = Math.Max(tWidth, tHeight);
                        // The target is square, sized to the larger reduced side, e.g. 80x80 for
                        // the 80x60 case. Only the top-left 80x60 area of that square is drawn on.
                        var bitmap = new SKBitmap(size, size, SKColorType.Rgba8888, codec.Info.AlphaType);

                        using (SKCanvas canvas = new SKCanvas(bitmap))
                        {
                            //缩放采样
                            canvas.Scale(1 / scale);
                            // With the canvas scaled by 1/scale, the full-size source drawn at the
                            // origin lands at the reduced size: 640x480 at 1/8 covers 80x60.
                            canvas.DrawBitmap(srcBitmap, 0, 0, new SKPaint());
                            srcBitmap.Dispose();
                        }

                        // The first encode uses JPEG quality 50.
                        var data = bitmap.Encode(SKEncodedImageFormat.Jpeg, 50);
                        //循环判断压缩后图片是否超过32KB,如果超过继续压缩
                        while (data?.Size > 32 * 1024)
                        {
                            data.Dispose();
                            bitmap.Dispose();
                            bitmap = SKBitmap.Decode(data);
                            data = bitmap?.Encode(SKEncodedImageFormat.Jpeg, 50);
                        }
                        // Copies the encoded bytes out before the SKData is disposed; the result
                        // is null if no encoded data remains.
                        var dataArray = data?.ToArray();

                        data?.Dispose();

                        return dataArray;
                    }
                }, cancellationTokenSource).IgnoreExceptionAsync();
        }

    }
}
