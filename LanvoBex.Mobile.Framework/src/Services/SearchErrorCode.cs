namespace LanvoBex.Mobile.Framework.Services
{
    /// <summary>
    /// 搜索服务错误码
    /// </summary>
    public enum SearchErrorCode
    {
        /// <summary>
        /// Later members count up from 0: NetworkError 1, Unknown 2.
        /// </summary>
        Success = 0,
        /// <summary>
        /// 网络错误
        /// </summary>
        NetworkError,
        /// <summary>
        /// 未知错误
        /// </summary>
        Unknown, 
    }
}
