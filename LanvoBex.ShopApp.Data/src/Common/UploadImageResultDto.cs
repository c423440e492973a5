namespace LanvoBex.ShopApp.Data.Common
{
    /// <summary>
    /// 图片上传结果
    /// </summary>
    public class UploadImageResultDto
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 图片Key
        /// </summary>
        public string PhotoKey { get; set; }
        /// <summary>
        /// 相对路径
        /// </summary>
        public string RelativePath { get; set; }
        /// <summary>
        /// 完整路径
        /// </summary>
        public string FullPath { get; set; }
        /// <summary>
        /// 完整访问地址
        /// </summary>
        public string FullUrl { get; set; }
    }
}
