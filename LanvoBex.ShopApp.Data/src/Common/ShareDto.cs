/*
 * Holds two data shapes: a web page's share settings (whether sharing is on, link, title,
 * description and thumbnail address) and an analytics event given as a name with its data text.
 */
namespace LanvoBex.ShopApp.Data.Common
{
    /// <summary>
    /// 网页分享设置
    /// </summary>
    public class ShareDto
    {
        public bool IsShareEnabled { get; set; }
        public string ShareLink { get; set; }
        public string ShareTitle { get; set; }
        public string Describe { get; set; }
        public string ThumbnailUrl { get; set; }
    }

    /// <summary>
    /// 网页埋点事件
    /// </summary>
    public class WebAnalysisEventDto
    {
        public string Name { get; set; }
        public string Data { get; set; }
    }
}
